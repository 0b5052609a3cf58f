using System;
using System.Collections.Generic;
using System.Threading;
using System.Threading.Tasks;

namespace BrinoRex.AI.Abstractions;

/// <summary>
/// Runs autonomous BrinoRex.AI agent tasks. A run may stay in the current process or move to a
/// worker/cloud execution pool behind the same lifecycle boundary.
/// </summary>
public interface IBrinoRexAgentOrchestrator
{
    /// <summary>Indicates where the orchestrator is configured to execute accepted runs.</summary>
    BrinoRexAgentOrchestratorKind Kind { get; }

    /// <summary>Raised after a run reaches a terminal lifecycle result in this process.</summary>
    event Action<BrinoRexAgentRun> RunCompleted;

    /// <summary>Accepts a run request and may execute it asynchronously, depending on the implementation.</summary>
    Task<IBrinoRexAgentRunHandle> StartRunAsync(
        BrinoRexAgentRunRequest request,
        CancellationToken cancellationToken = default);

    /// <summary>Lists persisted or tracked runs for an optional application.</summary>
    Task<IReadOnlyList<BrinoRexAgentRun>> ListRunsAsync(
        string appId = null,
        CancellationToken cancellationToken = default);
      
    /// <summary>Reads a persisted or tracked run snapshot.</summary>
    Task<BrinoRexAgentRun> GetRunAsync(string runId, CancellationToken cancellationToken = default);

    /// <summary>Reads the run's append-only durable journal.</summary>
    Task<IReadOnlyList<BrinoRexRunJournalEntry>> ReadJournalAsync(
        string runId,
        CancellationToken cancellationToken = default);
      
    /// <summary>Returns an in-process handle for a currently executing run.</summary>
    IBrinoRexAgentRunHandle FindActiveRun(string runId);

    /// <summary>Records that a controlled BrinoRexApp accepted, performed, or completed an action.</summary>
    Task RecordAppActivityAsync(
        string runId,
        BrinoRexAgentAppActivityEvent activity,
        CancellationToken cancellationToken = default);

    /// <summary>
    /// Replays persisted events in sequence order.
    /// </summary>
    Task<IReadOnlyList<BrinoRexAgentEvent>> ReplayAsync(
        string runId,
        CancellationToken cancellationToken = default);

    /// <summary>Marks abnormally abandoned active runs as failed without altering completed runs.</summary>
    Task<IReadOnlyList<BrinoRexAgentRun>> RecoverInterruptedRunsAsync(
        string appId = null,
        CancellationToken cancellationToken = default);
      
    /// <summary>Lists runs/tasks using an optional server-side orchestrator filter.</summary>
    public async Task<IReadOnlyList<BrinoRexAgentRun>> ListRunsAsync(
        BrinoRexAgentRunFilter filter,
        CancellationToken cancellationToken = default)
    {
        // The filter's AppId narrows the underlying listing first, so a filter without an app
        // still lists runs for every application. A null filter is passed on as a null app id,
        // which means no application restriction.
        IReadOnlyList<BrinoRexAgentRun> runs = await ListRunsAsync(filter?.AppId, cancellationToken).ConfigureAwait(false);
        // With no filter the unfiltered listing is returned as is; otherwise filter.Apply does the
        // remaining narrowing in memory over what the app-scoped listing returned. Implementations
        // that do not override this overload therefore fetch every run for the app before
        // filtering, so cost grows with the app's full run count rather than the filtered result.
        return filter is null ? runs : filter.Apply(runs);
    }
}
