/*
 * Gives the tools offered for a turn's input and finds one tool by name.
 */
namespace BrinoRex.AI.Abstractions;

using System.Text.Json.Nodes;

public interface IBrinoRexToolRegistry
{
    IReadOnlyList<BrinoRexToolDefinition> GetTools(BrinoRexAgentTurnInput input);
    BrinoRexToolDefinition Find(string toolName);
}
