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
