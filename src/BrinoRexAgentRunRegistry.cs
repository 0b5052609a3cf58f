/*
 * Describes agent runs and the contracts around them. A request names an agent, its instructions
 * and an optional app, and a run record carries the run id and status. A filter narrows in-memory
 * run lists, and a reporter gets registration, per-event and completion callbacks. A handle
 * exposes a live run's event stream, steering, cancellation and completion task.
 */
namespace BrinoRex.AI.Abstractions;

public sealed record BrinoRexAgentRun
{
    public required string RunId { get; init; }
    public required string AgentId { get; init; }
    public string? AppId { get; init; }
    /// <summary>
    /// Not required, so a run built without a Status is Pending, the enum's value 0.
    /// </summary>
    public BrinoRexAgentRunStatus Status { get; init; }
}

public sealed record BrinoRexAgentRunRequest
{
    public required string AgentId { get; init; }
    public required string Instructions { get; init; }
    public string? AppId { get; init; }
}

/// <summary>
/// Each null criterion means no constraint on that field.
/// </summary>
public sealed record BrinoRexAgentRunFilter
{
    public string? AppId { get; init; }
    public string? AgentId { get; init; }
    /// <summary>
    /// Example: AppId "a" with the other criteria null keeps every run whose AppId is "a", whatever
    /// its status. A run with a null AppId never matches a set AppId, and no filter can select only
    /// null-AppId runs.
    /// </summary>
    public BrinoRexAgentRunStatus? Status { get; init; }

    /// <summary>
    /// Keeps the runs that match every set criterion, in their given order.
    /// </summary>
    public IReadOnlyList<BrinoRexAgentRun> Apply(IReadOnlyList<BrinoRexAgentRun> runs) =>
        runs.Where(run => (AppId is null || run.AppId == AppId)
                && (AgentId is null || run.AgentId == AgentId)
                && (Status is null || run.Status == Status))
            .ToArray();
}

/// <summary>
/// One event of a run's append-only journal; Sequence orders the entries.
/// </summary>
public sealed record BrinoRexRunJournalEntry(string RunId, long Sequence, BrinoRexAgentEvent Event);

public interface IBrinoRexAgentRunReporter
{
    Task OnRunRegisteredAsync(BrinoRexAgentRun run, CancellationToken cancellationToken = default);
    /// <summary>
    /// Events are keyed by run id rather than the run record.
    /// </summary>
    Task OnEventAsync(string runId, BrinoRexAgentEvent agentEvent, CancellationToken cancellationToken = default);
    Task OnRunCompletedAsync(BrinoRexAgentRun run, CancellationToken cancellationToken = default);
}

public interface IBrinoRexAgentRunDeletion
{
    Task DeleteRunAsync(string runId, CancellationToken cancellationToken = default);
}

public interface IBrinoRexAgentRunHandle
{
    string RunId { get; }
    BrinoRexAgentRun Run { get; }
    IAsyncEnumerable<BrinoRexAgentEvent> Events { get; }
    /// <summary>
    /// The steer message's Mode defaults to Queue unless Interrupt is given.
    /// </summary>
    void Send(BrinoRexAgentSteerMessage message);
    void Cancel();
    /// <summary>
    /// A plain Task, separate from the Events stream, for awaiting the run's end.
    /// </summary>
    Task Completion { get; }
}

public interface IBrinoRexAgentStatusProjector
{
    ValueTask<IReadOnlyList<BrinoRexAgentStatus>> SnapshotAsync(CancellationToken cancellationToken = default);
}

public enum BrinoRexAgentRunStatus
{
    /// <summary>
    /// Pending is value 0, the default run status.
    /// </summary>
    Pending,
    Running,
    Completed,
    Failed,
    Cancelled,
    Interrupted,
}

public enum BrinoRexAgentActivityState
{
    /// <summary>
    /// Idle is value 0, the default activity state.
    /// </summary>
    Idle,
    Running,
    WaitingApproval,
}
