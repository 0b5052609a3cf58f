using System;
using System.Collections.Generic;
using System.Threading;
using System.Threading.Tasks;

namespace BrinoRex.AI.Abstractions;

/// <summary>Tenant-owned storage for flat work-board items (the embedding app owns persistence).</summary>
public interface IBrinoRexAgentWorkboardStore
{
    /// <summary>
    /// Returns every stored item, with no filtering; use QueryAsync for board views.
    /// </summary>
    ValueTask<IReadOnlyList<BrinoRexAgentWorkItem>> LoadAsync(CancellationToken ct = default);

    /// <summary>
    /// Unconditional overwrite: a concurrent writer's change is lost silently, so Present Work
    /// write paths go through TrySaveAsync instead.
    /// </summary>
    ValueTask SaveAsync(BrinoRexAgentWorkItem item, CancellationToken ct = default);

    /// <summary>Queries items remembered by the tenant.</summary>
    ValueTask<IReadOnlyList<BrinoRexAgentWorkItem>> QueryAsync(BrinoRexWorkItemQuery query, CancellationToken ct = default);

    /// <summary>
    /// Compare-and-set save: persist <paramref name="item"/> only if the stored item still has
    /// <c>UpdatedAt == expectedUpdatedAt</c> (null expectation = the item must not exist yet).
    /// Returns false when another writer intervened — the caller re-reads, re-validates against
    /// the fresh state (the transitions are all check-then-act) and retries or reports.
    /// </summary>
    /// <remarks>
    /// OPTIONAL override: the default implementation is a NON-atomic best-effort that saves
    /// unconditionally and detects no stale overwrites, so existing implementations keep
    /// compiling. Present Work WRITE paths (solver save, reviewer review) MUST override with a
    /// real compare-and-set — the default cannot give the no-lost-update guarantee they rely on.
    /// </remarks>
    public async ValueTask<bool> TrySaveAsync(
        BrinoRexAgentWorkItem item, DateTimeOffset? expectedUpdatedAt, CancellationToken ct = default)
    {
        // Ignores expectedUpdatedAt entirely, so a stale item overwrites newer state and an item
        // expected not to exist still gets saved.
        await SaveAsync(item, ct).ConfigureAwait(false);
        return true; // degraded mode: no detection possible — callers of write paths must not rely on this
    }
}
