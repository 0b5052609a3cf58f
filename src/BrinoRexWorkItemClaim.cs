namespace BrinoRex.AI.Abstractions;

/// <summary>
/// The active executor's exclusive lease on a work item: which executor holds it,
/// until when the claim is valid without renewal, and when it last heartbeat.
/// </summary>
public sealed record BrinoRexWorkItemClaim(
    string ExecutorId,
    DateTimeOffset LeasedUntil,
    DateTimeOffset LastHeartbeatAt);
