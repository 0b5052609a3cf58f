namespace BrinoRex.AI.Abstractions.Capabilities;

/// <summary>Opaque capability cell for matching an observer to agent evidence and invocations.</summary>
/// <remarks>
/// Construction and comparison are exact and case-sensitive. This package defines no credentials,
/// environment-variable names, seats, roles, capability names, or storage keys.
/// </remarks>
public sealed record BrinoRexAgentAuthorizationContext
{
    /// <summary>Tenant-supplied subject identifier. Null, empty, or whitespace means unknown.</summary>
    public string? InitiatorId { get; init; }

    /// <summary>Tenant-supplied application identifier. Null, empty, or whitespace means unknown.</summary>
    public string? AppId { get; init; }

    /// <summary>Tenant-supplied run identifier. Null, empty, or whitespace means unknown.</summary>
    public string? RunId { get; init; }
}
