/*
 * Checks the filtered ListRunsAsync overload, which the class never implements and so reaches as
 * an interface default member. The class plays an orchestrator over four fixed runs and implements
 * only the app-id listing that the filter narrows. The other members throw NotSupportedException
 * or do nothing, so a test that strays past the listing fails loudly.
 */
using BrinoRex.AI.Abstractions;

namespace BrinoRex.AI.Abstractions.Tests;

public sealed class AgentRunTests : IBrinoRexAgentOrchestrator
{
    /// <summary>
    /// The runs differ in agent, status and app. r4 sits in another app, so any listing by "app"
    /// leaves it out.
    /// </summary>
    private static readonly BrinoRexAgentRun[] Runs =
    [
        new() { RunId = "r1", AgentId = "coder", AppId = "app", Status = BrinoRexAgentRunStatus.Completed },
        new() { RunId = "r2", AgentId = "writer", AppId = "app", Status = BrinoRexAgentRunStatus.Running },
        new() { RunId = "r3", AgentId = "coder", AppId = "app", Status = BrinoRexAgentRunStatus.Running },
        new() { RunId = "r4", AgentId = "coder", AppId = "other", Status = BrinoRexAgentRunStatus.Running },
    ];

    /// <summary>
    /// Casting to the interface is needed because the members are explicit implementations and the
    /// default overload is reachable only through the interface type.
    /// </summary>
    private IBrinoRexAgentOrchestrator Orchestrator => this;

    [Fact]
    public async Task ListRunsWithFilterNarrowsTheAppListingByAgentAndStatus()
    {
        // The "app" listing gives r1, r2, r3, and keeping agent "coder" leaves r1 and r3 in
        // listing order, whatever their status.
        var byAgent = await Orchestrator.ListRunsAsync(new BrinoRexAgentRunFilter { AppId = "app", AgentId = "coder" });
        // With no AppId the full listing of all four runs is narrowed; coder and Running keep r3
        // and r4, even though r4 belongs to another app.
        var byBoth = await Orchestrator.ListRunsAsync(
            new BrinoRexAgentRunFilter { AgentId = "coder", Status = BrinoRexAgentRunStatus.Running });

        Assert.Equal(["r1", "r3"], byAgent.Select(run => run.RunId));
        Assert.Equal(["r3", "r4"], byBoth.Select(run => run.RunId));
    }

    [Fact]
    public async Task ListRunsWithNullFilterReturnsTheListingAsItIs()
    {
        // Assert.Same requires the very array the listing returned, so a null filter must neither
        // copy nor filter.
        var runs = await Orchestrator.ListRunsAsync((BrinoRexAgentRunFilter)null!);

        Assert.Same(Runs, runs);
    }

    BrinoRexAgentOrchestratorKind IBrinoRexAgentOrchestrator.Kind => BrinoRexAgentOrchestratorKind.Embedded;
    event Action<BrinoRexAgentRun> IBrinoRexAgentOrchestrator.RunCompleted { add { } remove { } }
    /// <summary>
    /// A null appId returns the Runs array itself, which the Same assertion relies on; any other id
    /// builds a new filtered array.
    /// </summary>
    Task<IReadOnlyList<BrinoRexAgentRun>> IBrinoRexAgentOrchestrator.ListRunsAsync(string appId, CancellationToken cancellationToken) =>
        Task.FromResult<IReadOnlyList<BrinoRexAgentRun>>(appId is null ? Runs : Runs.Where(run => run.AppId == appId).ToArray());
    /// <summary>
    /// The members below are not reached by these tests.
    /// </summary>
    Task<IBrinoRexAgentRunHandle> IBrinoRexAgentOrchestrator.StartRunAsync(BrinoRexAgentRunRequest request, CancellationToken cancellationToken) => throw new NotSupportedException();
    Task<BrinoRexAgentRun> IBrinoRexAgentOrchestrator.GetRunAsync(string runId, CancellationToken cancellationToken) => throw new NotSupportedException();
    Task<IReadOnlyList<BrinoRexRunJournalEntry>> IBrinoRexAgentOrchestrator.ReadJournalAsync(string runId, CancellationToken cancellationToken) => throw new NotSupportedException();
    IBrinoRexAgentRunHandle IBrinoRexAgentOrchestrator.FindActiveRun(string runId) => throw new NotSupportedException();
    Task IBrinoRexAgentOrchestrator.RecordAppActivityAsync(string runId, BrinoRexAgentAppActivityEvent activity, CancellationToken cancellationToken) => throw new NotSupportedException();
    Task<IReadOnlyList<BrinoRexAgentEvent>> IBrinoRexAgentOrchestrator.ReplayAsync(string runId, CancellationToken cancellationToken) => throw new NotSupportedException();
    Task<IReadOnlyList<BrinoRexAgentRun>> IBrinoRexAgentOrchestrator.RecoverInterruptedRunsAsync(string appId, CancellationToken cancellationToken) => throw new NotSupportedException();
}
