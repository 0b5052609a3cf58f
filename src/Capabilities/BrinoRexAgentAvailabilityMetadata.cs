/*
 * An immutable record of the conditions a capability needs to be available: the network, user
 * opt-in, entitlement and packaged-app flags, plus free-text hardware, region, model-asset and
 * privacy descriptors.
 */
namespace BrinoRex.AI.Abstractions.Capabilities;

public sealed record BrinoRexAgentAvailabilityMetadata
{
    /// <summary>
    /// The identifiers default to null and every flag defaults to false, so an unset record states
    /// no requirements.
    /// </summary>
    public string? ProviderId { get; init; }

    public string? CapabilityId { get; init; }

    public bool RequiresNetwork { get; init; }

    public bool RequiresUserOptIn { get; init; }

    public bool RequiresEntitlement { get; init; }

    public bool RequiresPackagedApp { get; init; }

    public string? RequiredHardware { get; init; }

    public string? RegionAvailability { get; init; }

    public string? ModelAssetsStatus { get; init; }

    public string? PrivacyClass { get; init; }
}
