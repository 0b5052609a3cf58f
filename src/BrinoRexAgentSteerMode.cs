namespace BrinoRex.AI.Abstractions;

using System.Text.Json;
using System.Text.Json.Nodes;

/// <summary>
/// Queue is 0 and therefore the default steer mode.
/// </summary>
public enum BrinoRexAgentSteerMode
{
    Queue,
    Interrupt,
}

/// <summary>
/// A message sent into a running turn.
/// </summary>
public sealed record BrinoRexAgentSteerMessage(string Content, BrinoRexAgentSteerMode Mode = BrinoRexAgentSteerMode.Queue);
