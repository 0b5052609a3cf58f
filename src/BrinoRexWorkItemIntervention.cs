namespace BrinoRex.AI.Abstractions;

/// <summary>
/// A structured pause question raised against a work item, answered by a human
/// or another actor so that work can resume.
/// </summary>
public sealed record BrinoRexWorkItemIntervention
{
    public required string InterventionId { get; init; }

    public BrinoRexWorkItemInterventionKind Kind { get; init; }

    public BrinoRexWorkItemInterventionStatus Status { get; init; }

    public required string Prompt { get; init; }

    /// <summary>
    /// Defaults to an empty list, never null, so a deserialized or initialized intervention without
    /// options can be enumerated without a null check.
    /// </summary>
    public IReadOnlyList<string> Options { get; init; } = Array.Empty<string>();

    /// <summary>Human answer, supplied when resumed.</summary>
    public string? Resolution { get; init; }

    public string? ResolvedBy { get; init; }

    public string? RequestedByRunId { get; init; }

    public DateTimeOffset RequestedAt { get; init; }

    /// <summary>
    /// Null until the intervention is resolved.
    /// </summary>
    public DateTimeOffset? ResolvedAt { get; init; }
}
