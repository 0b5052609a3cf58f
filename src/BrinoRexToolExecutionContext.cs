namespace BrinoRex.AI.Abstractions;

/// <summary>
/// Ambient context handed to a tool invocation: the call being executed
/// and the registered definition backing it.
/// </summary>
public sealed record BrinoRexToolExecutionContext(
    BrinoRexToolCall Call,
    BrinoRexToolDefinition Definition);
