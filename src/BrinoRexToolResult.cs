using System.Text.Json.Nodes;

namespace BrinoRex.AI.Abstractions;

/// <summary>
/// ToolCallId links back to BrinoRexToolCall.Id. Error and ErrorCode are optional and not tied to
/// Succeeded.
/// </summary>
public sealed record BrinoRexToolResult(
    string ToolCallId,
    string ToolName,
    bool Succeeded)
{
    public string? Summary { get; init; }

    public JsonNode? Data { get; init; }

    public string? Error { get; init; }

    public string? ErrorCode { get; init; }
}
