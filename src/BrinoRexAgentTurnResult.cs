/*
 * Immutable records carrying one agent turn's outcome: its status, an optional reply message, any
 * tool results and an optional error.
 */
using System.Text.Json.Serialization;

namespace BrinoRex.AI.Abstractions;

public sealed record BrinoRexAgentError(
    string Message,
    string? Code = null,
    string? Details = null);

/// <summary>
/// One turn's token counts.
/// </summary>
public sealed record BrinoRexAgentUsage(int InputTokens, int OutputTokens);

public sealed record BrinoRexAgentTurnResult(
    string TurnId,
    string SessionId,
    BrinoRexAgentTurnStatus Status)
{
    public BrinoRexAgentMessage? Message { get; init; }

    /// <summary>
    /// Starts as an empty list when the initializer leaves it unset.
    /// </summary>
    public IReadOnlyList<BrinoRexToolResult> ToolResults { get; init; } = [];

    public BrinoRexAgentError? Error { get; init; }
}
