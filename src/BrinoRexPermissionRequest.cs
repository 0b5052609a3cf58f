using System;
using System.Collections.Generic;

namespace BrinoRex.AI.Abstractions;

public sealed record BrinoRexPermissionRequest(
    string Id,
    string Title,
    string Description,
    BrinoRexToolRiskLevel RiskLevel,
    string ToolName)
{
    public string? ArgumentsPreview { get; init; }

    public string? RequestedBy { get; init; }

    /// <summary>
    /// Null means the request carries no expiry.
    /// </summary>
    public DateTimeOffset? ExpiresAt { get; init; }

    /// <summary>
    /// Defaults to offering only AllowOnce and Deny, so AllowAlways appears only when a caller sets
    /// this list explicitly.
    /// </summary>
    public IReadOnlyList<BrinoRexPermissionAction> AllowedActions { get; init; } =
    [
        BrinoRexPermissionAction.AllowOnce,
        BrinoRexPermissionAction.Deny,
    ];
}
