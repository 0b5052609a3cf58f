/*
 * Work items are assigned to agents, listed or queried, then accepted or rejected, with
 * interventions resolved by id. External executors claim an item under a time lease, renew it
 * through heartbeats and complete it with output or an error, all keyed by executor id. Changed
 * carries the affected work item.
 */
namespace BrinoRex.AI.Abstractions;

using System.Text.Json;
using System.Text.Json.Nodes;
using BrinoRex.AI.Abstractions.Capabilities;

/// <summary>The unified agent WorkItem board.</summary>
public interface IBrinoRexAgentWorkboard
{
    /// <summary>
    /// Short form of assignment; parentRunId is optional and defaults to null.
    /// </summary>
    ValueTask<BrinoRexAgentWorkItem> AssignAsync(string agentId, string instructions, string expectedOutput, string parentRunId = null, CancellationToken ct = default);
    ValueTask<BrinoRexAgentWorkItem> AssignAsync(BrinoRexWorkItemAssignment assignment, CancellationToken ct = default);
    /// <summary>
    /// status defaults to null, the value taken when no status is passed.
    /// </summary>
    ValueTask<IReadOnlyList<BrinoRexAgentWorkItem>> ListAsync(BrinoRexWorkItemStatus? status = default, CancellationToken ct = default);
    ValueTask<IReadOnlyList<BrinoRexAgentWorkItem>> QueryAsync(BrinoRexWorkItemQuery query, CancellationToken ct = default);
    ValueTask<BrinoRexAgentWorkItem> GetAsync(string workItemId, CancellationToken ct = default);
    ValueTask AcceptAsync(string workItemId, string note = null, CancellationToken ct = default);
    /// <summary>
    /// Unlike AcceptAsync's optional note, a reason is always passed.
    /// </summary>
    ValueTask RejectAsync(string workItemId, string reason, CancellationToken ct = default);
    ValueTask ResolveInterventionAsync(string workItemId, string interventionId, string resolution, string resolvedBy = null, CancellationToken ct = default);
    /// <summary>
    /// lease sets how long the claim lasts; the call returns a work item.
    /// </summary>
    ValueTask<BrinoRexAgentWorkItem> TryClaimAsync(string workItemId, string executorId, TimeSpan lease, CancellationToken ct = default);
    /// <summary>
    /// Returns a bool, so the executor can tell whether its heartbeat on the claim went through.
    /// </summary>
    ValueTask<bool> HeartbeatClaimAsync(string workItemId, string executorId, CancellationToken ct = default);
    /// <summary>
    /// Takes both output and error, with the same executor id used to claim the item.
    /// </summary>
    ValueTask CompleteExternalAsync(string workItemId, string executorId, string output, string error, CancellationToken ct = default);
    event Action<BrinoRexAgentWorkItem> Changed;
}
