/*
 * Describes one tool invocation by id and tool name, with optional JSON arguments and requester.
 */
using System.Text.Json.Nodes;

namespace BrinoRex.AI.Abstractions;

public sealed record BrinoRexToolCall(
    string Id,
    string ToolName)
{
    public JsonObject? Arguments { get; init; }

    public string? RequestedBy { get; init; }
}
