namespace BrinoRex.AI.Abstractions;

/// <summary>
/// Runtime status snapshot for an BrinoRexAgent.
/// </summary>
public sealed record BrinoRexAgentStatus(string AgentId, BrinoRexAgentActivityState State)
{
    /// <summary>
    /// Defaults to an empty list, so readers never see null when no runs are active.
    /// </summary>
    public IReadOnlyList<string> ActiveRunIds { get; init; } = [];
}
