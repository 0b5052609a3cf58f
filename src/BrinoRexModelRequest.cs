/*
 * Requested provider and model; streaming is required by default, tool calling is not.
 */
namespace BrinoRex.AI.Abstractions;

public sealed record BrinoRexModelRequest(
    string ProviderId,
    string ModelId,
    bool RequiresStreaming = true,
    bool RequiresToolCalling = false);
