/*
 * A positional record holding the activation rules and the owning type.
 */
namespace BrinoRex.AI.Abstractions.Capabilities;

public sealed record BrinoRexAgentCapabilityActivation(
    bool AlwaysAvailable,
    string? RequiresRoute,
    Type OwnerType);
