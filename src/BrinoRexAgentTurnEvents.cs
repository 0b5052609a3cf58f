using System.Text.Json.Nodes;

namespace BrinoRex.AI.Abstractions;

/// <summary>
/// Emitted once when an agent turn completes and all streamed output, metadata, tooling, and state
/// events have been delivered. The common result is turn-level; provider-specific response parts are
/// only available through <see cref="BrinoRexAgentRunCompletedEvent"/>.
/// </summary>
public sealed record BrinoRexAgentTurnCompletedEvent(
    string? TurnId,
    BrinoRexAgentTurnResult Result) : BrinoRexAgentEvent(BrinoRexAgentEventKind.TurnCompleted, TurnId)
{
    /// <summary>Gets final provider token usage for the turn, when reported.</summary>
    public BrinoRexAgentUsage? Usage { get; init; }
}

/// <summary>
/// Reports a failure while executing, reading, or finalizing a turn. Output segments, tools, and reasoning already observed
/// remain valid. Provider adapters should sanitize this error; event emitters should not send
/// <see cref="BrinoRexAgentError.Exception"/> to client transports.
/// </summary>
public sealed record BrinoRexAgentTurnFailedEvent(
    string? TurnId,
    BrinoRexAgentError Error) : BrinoRexAgentEvent(BrinoRexAgentEventKind.TurnFailed, TurnId);

/// <summary>
/// Reports cancellation of an individual turn. Providers may include already-streamed output in any
/// final result, but callers should not assume cancellation succeeded after cleanup failures.
/// </summary>
public sealed record BrinoRexAgentTurnCancelledEvent(
    string? TurnId,
    string? Reason = null) : BrinoRexAgentEvent(BrinoRexAgentEventKind.TurnCancelled, TurnId);

/// <summary>
/// Typed reasoning summary or telemetry delta. Providers may summarize or redact hidden reasoning
/// independently from the assistant output stream.
/// </summary>
public sealed record BrinoRexAgentReasoningDeltaEvent(
    string? TurnId,
    string Delta) : BrinoRexAgentEvent(BrinoRexAgentEventKind.ReasoningDelta, TurnId);

/// <summary>Advisory agent-authored activity for a host or UI-specific sidecar.</summary>
/// <param name="TurnId">Turn that caused the activity.</param>
/// <param name="Category">Stable application-defined activity category.</param>
/// <param name="Summary">Safe, display-ready summary.</param>
public sealed record BrinoRexAgentAppActivityEvent(
    string? TurnId,
    string Category,
    string Summary) : BrinoRexAgentEvent(BrinoRexAgentEventKind.AppActivity, TurnId)
{
    /// <summary>Gets optional display-safe detail.</summary>
    public string? Detail { get; init; }

    /// <summary>Gets optional application-defined structured data.</summary>
    public JsonNode? Data { get; init; }
}
