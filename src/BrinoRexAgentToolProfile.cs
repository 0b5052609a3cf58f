namespace BrinoRex.AI.Abstractions;

/// <summary>
/// Tool allow/deny lists for an BrinoRexAgent.
/// </summary>
public sealed record BrinoRexAgentToolProfile
{
    /// <summary>
    /// Both lists are nullable; a null list and an empty list are distinct values that callers must
    /// each handle.
    /// </summary>
    public IReadOnlyList<string>? Allow { get; init; }
    public IReadOnlyList<string>? Deny { get; init; }
}
