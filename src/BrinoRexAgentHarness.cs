/*
 * Declares two turn runners that both stream agent events. The runtime takes raw turn input. A
 * harness has an Id, reports through Supports whether it fits a context, and runs an already
 * prepared turn.
 */
namespace BrinoRex.AI.Abstractions;

public interface IBrinoRexAgentRuntime
{
    IAsyncEnumerable<BrinoRexAgentEvent> RunAsync(BrinoRexAgentTurnInput input, CancellationToken cancellationToken = default);
}

/// <summary>A swappable, named agent execution backend.</summary>
public interface IBrinoRexAgentHarness
{
    string Id { get; }
    bool Supports(BrinoRexAgentHarnessContext context);
    IAsyncEnumerable<BrinoRexAgentEvent> RunAsync(BrinoRexPreparedAgentTurn turn, CancellationToken cancellationToken = default);
}
