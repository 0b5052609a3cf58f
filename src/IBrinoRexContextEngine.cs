/*
 * Prepares a turn from its input and the tools offered to it, then saves that prepared turn with
 * its result, so SaveTurnAsync takes the object PrepareTurnAsync returned.
 */
namespace BrinoRex.AI.Abstractions;

using System.Runtime.CompilerServices;
using BrinoRex.AI.Abstractions.Capabilities;

public interface IBrinoRexContextEngine
{
    Task<BrinoRexPreparedAgentTurn> PrepareTurnAsync(BrinoRexAgentTurnInput input, IReadOnlyList<BrinoRexToolDefinition> tools, CancellationToken cancellationToken = default);
    Task SaveTurnAsync(BrinoRexPreparedAgentTurn turn, BrinoRexAgentTurnResult result, CancellationToken cancellationToken = default);
}
