namespace BrinoRex.AI.Abstractions;


/// <summary>Read/write ledger for per-model cost + usage observability. Implementations
/// MUST be cheap under active AI workloads (batch writes); <see cref="Changed"/> MUST be
/// raised whenever a new row is durably committed.</summary>
public interface IBrinoRexUsageLedger
{
    /// <summary>
    /// providerId and modelId default to null and are passed separately from the run.
    /// </summary>
    ValueTask RecordAsync(BrinoRexAgentRun run, BrinoRexAgentUsage usage, string providerId = null, string modelId = null, CancellationToken cancellationToken = default);
    ValueTask<IReadOnlyList<BrinoRexUsageAggregate>> QueryAsync(BrinoRexUsageQuery query, CancellationToken cancellationToken = default);

    /// <summary>
    /// Raised after a row is durably committed, so handlers can query and see the new row.
    /// </summary>
    event Action Changed;
}
