namespace BrinoRex.AI.Abstractions;

/// <summary>Polymorphic event from an BrinoRexAgent's turn.</summary>
public abstract record BrinoRexAgentEvent(BrinoRexAgentEventKind Kind, string TurnId)
{
    /// <summary>
    /// Stamped in UTC when the event object is built, not when the turn step happened; a with-copy
    /// keeps the original time.
    /// </summary>
    public DateTimeOffset Timestamp { get; init; } = DateTimeOffset.UtcNow;
}

/// <summary>Emitted when an BrinoRexAgent turn begins.</summary>
public sealed record BrinoRexAgentTurnStartedEvent(string TurnId, string SessionId)
    : BrinoRexAgentEvent(BrinoRexAgentEventKind.TurnStarted, TurnId);

/// <summary>Emitted when a tool call begins.</summary>
public sealed record BrinoRexAgentToolCallStartedEvent(string? TurnId, BrinoRexToolCall Call)
    : BrinoRexAgentEvent(BrinoRexAgentEventKind.ToolCallStarted, TurnId);

/// <summary>Emitted when a tool call fails.</summary>
public sealed record BrinoRexAgentToolCallFailedEvent(
    string? TurnId,
    string ToolCallId,
    string ToolName,
    BrinoRexAgentError Error) : BrinoRexAgentEvent(BrinoRexAgentEventKind.ToolCallFailed, TurnId);
