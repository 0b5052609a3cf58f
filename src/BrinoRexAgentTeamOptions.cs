/*
 * Init-only settings for an agent team; any property left unset keeps its default.
 */
namespace BrinoRex.AI.Abstractions;

public sealed record BrinoRexAgentTeamOptions
{
    public bool EnableHandoff { get; init; } = true;

    public int MaxConcurrency { get; init; } = 2;
}
