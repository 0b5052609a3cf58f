/*
 * Three capability hooks: an authorizer gives a yes or no for a descriptor in a context, an
 * activator resolves the owning object asynchronously, and an exporter returns descriptors.
 */
namespace BrinoRex.AI.Abstractions.Capabilities;

using BrinoRex.AI.Abstractions;

public interface IBrinoRexAgentCapabilityAuthorizer
{
    bool IsAllowed(BrinoRexAgentCapabilityDescriptor capability, BrinoRexAgentAuthorizationContext context);
}

public interface IBrinoRexAgentCapabilityActivator
{
    /// <summary>
    /// Returns object, so callers must cast the owner to its real type.
    /// </summary>
    ValueTask<object> ResolveOwnerAsync(BrinoRexAgentCapabilityDescriptor descriptor, CancellationToken cancellationToken = default);
}

public interface IBrinoRexAgentCapabilityExporter
{
    IReadOnlyList<BrinoRexAgentCapabilityDescriptor> Export();
}
