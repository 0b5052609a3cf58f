/*
 * A provider supplies capability descriptors; the registry accepts providers through Register,
 * exposes descriptors through All and Find by name, and raises Changed.
 */
namespace BrinoRex.AI.Abstractions.Capabilities;

using BrinoRex.AI.Abstractions;

public interface IBrinoRexAgentCapabilityProvider
{
    IReadOnlyList<BrinoRexAgentCapabilityDescriptor> GetCapabilities();
}

public interface IBrinoRexAgentCapabilityRegistry
{
    void Register(IBrinoRexAgentCapabilityProvider provider);
    IReadOnlyList<BrinoRexAgentCapabilityDescriptor> All();
    BrinoRexAgentCapabilityDescriptor Find(string name);
    event Action Changed;
}
