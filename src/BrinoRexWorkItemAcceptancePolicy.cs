namespace BrinoRex.AI.Abstractions;

/// <summary>
/// Read-only work item acceptance policy, resolved from the app manifest
/// `agents.work.acceptance` block. Existing work items and existing manifests
/// resolve to <see cref="BrinoRexWorkItemReviewMode.None"/>, preserving direct completion.
/// </summary>
public sealed record BrinoRexWorkItemAcceptancePolicy
{
    public const int DefaultMaxReworkRounds = 3;

    /// <summary>
    /// Defaults to None, so a policy with no acceptance block completes work items directly.
    /// </summary>
    public BrinoRexWorkItemReviewMode Mode { get; init; } = BrinoRexWorkItemReviewMode.None;

    /// <summary>Optional manifest-declared fallback reviewer actor ID.</summary>
    public string? ReviewerAgentId { get; init; }

    /// <summary>Optional plain-text acceptance criteria persisted into the work item.</summary>
    public string? AcceptanceCriteria { get; init; }

    /// <summary>
    /// Defaults to three rounds; the shown code puts no bound on a manifest-supplied value.
    /// </summary>
    public int MaxReworkRounds { get; init; } = DefaultMaxReworkRounds;
}
