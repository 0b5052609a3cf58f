/*
 * Declares a store for pending approvals. A request is appended, later resolved by approval id
 * with a decision, and the pending ones can be listed or fetched one at a time. A Changed event
 * serves listeners. Enums cover the execution permission mode, the user's action on a request and
 * the resulting verdict.
 */
namespace BrinoRex.AI.Abstractions;

using System.Text.Json;
using System.Text.Json.Nodes;
using BrinoRex.AI.Abstractions.Capabilities;

public interface IBrinoRexPendingApprovalStore
{
    ValueTask AppendRequestedAsync(BrinoRexPendingApproval approval, CancellationToken cancellationToken = default);
    /// <summary>
    /// Resolution goes by the approval id of an appended request, not by the approval object.
    /// </summary>
    ValueTask ResolveAsync(string approvalId, BrinoRexPermissionDecision decision, CancellationToken cancellationToken = default);
    ValueTask<IReadOnlyList<BrinoRexPendingApproval>> ListPendingAsync(CancellationToken cancellationToken = default);
    ValueTask<BrinoRexPendingApproval> GetAsync(string approvalId, CancellationToken cancellationToken = default);
    event Action Changed;
}

#region Enums

/// <summary>
/// ReadOnly is value 0, so an unset mode is ReadOnly.
/// </summary>
public enum BrinoRexAgentExecutionPermissionMode
{
    ReadOnly,
    WorkspaceWrite,
    FullAccess,
}

/// <summary>
/// AllowOnce is value 0, the default for an unset action.
/// </summary>
public enum BrinoRexPermissionAction
{
    AllowOnce,
    AllowAlways,
    Deny,
    Cancel,
    AllowForSession,
}

public enum BrinoRexPermissionVerdict
{
    /// <summary>
    /// Denied is value 0, so an unset verdict reads as Denied.
    /// </summary>
    Denied,
    Approved,
    ApprovedWithChanges,
}

#endregion
