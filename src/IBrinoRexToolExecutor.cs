/*
 * Executes one tool call asynchronously and returns its tool result.
 */
namespace BrinoRex.AI.Abstractions;

using System.Text.Json;
using System.Text.Json.Nodes;
using BrinoRex.AI.Abstractions.Capabilities;

public interface IBrinoRexToolExecutor
{
    ValueTask<BrinoRexToolResult> ExecuteAsync(BrinoRexToolCall call, CancellationToken cancellationToken = default);
}
