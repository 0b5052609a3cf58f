/*
 * Builds an experience string from a prior run id; the mode enum defaults to None.
 */
namespace BrinoRex.AI.Abstractions;

public interface IBrinoRexAgentExperienceBuilder
{
    ValueTask<string> BuildExperienceAsync(string priorRunId, CancellationToken cancellationToken = default);
}

public enum BrinoRexAgentExperienceMode
{
    None,
    CarryExperience,
}
