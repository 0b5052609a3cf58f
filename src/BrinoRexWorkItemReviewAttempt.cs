namespace BrinoRex.AI.Abstractions;

/// <summary>
/// One completed review or rework attempt for a work item.
/// </summary>
public sealed record BrinoRexWorkItemReviewAttempt(
    BrinoRexWorkItemReviewAttemptKind Kind,
    bool Passed,
    string Note,
    string? ReviewerAgentRunId,
    string ResolvedBy,
    DateTimeOffset At);
