using System;
using System.Collections.Generic;
using System.Text.Json.Nodes;

namespace BrinoRex.AI.Abstractions;

/// <summary>
/// The outcome of a permission request. Decisions are immutable records.
/// </summary>
public sealed record BrinoRexPermissionDecision(BrinoRexPermissionVerdict Verdict)
{
    /// <summary>A shared approved decision.</summary>
    public static BrinoRexPermissionDecision Approved { get; } = new(BrinoRexPermissionVerdict.Approved);

    /// <summary>
    /// Approves and tags the decision with the request ID; unlike the shared Approved instance,
    /// each call creates a new record.
    /// </summary>
    public static BrinoRexPermissionDecision Allow(string requestId) =>
        new(BrinoRexPermissionVerdict.Approved) { RequestId = requestId };

    /// <summary>
    /// Reason may be null; a denial with no reason still reads as not allowed.
    /// </summary>
    public static BrinoRexPermissionDecision Deny(string requestId, string? reason = null) =>
        new(BrinoRexPermissionVerdict.Denied) { RequestId = requestId, Reason = reason };

    /// <summary>Rewritten tool arguments.</summary>
    public JsonObject? ModifiedArguments { get; init; }

    /// <summary>Human-readable justification for the decision.</summary>
    public string? Reason { get; init; }

    /// <summary>Correlates the decision with its originating request.</summary>
    public string? RequestId { get; init; }

    /// <summary>
    /// Defaults to an empty list, so readers can enumerate without a null check.
    /// </summary>
    public IReadOnlyList<BrinoRexPermissionAction> PersistedActions { get; init; } =
        Array.Empty<BrinoRexPermissionAction>();

    /// <summary>
    /// Anything other than Denied counts as allowed, so a verdict added later is permitted unless
    /// it is Denied.
    /// </summary>
    public bool IsAllowed => Verdict != BrinoRexPermissionVerdict.Denied;
}
