/*
 * A record linking a capability to a required entity kind, with an optional id parameter and query
 * capability.
 */
using System.Diagnostics.CodeAnalysis;

namespace BrinoRex.AI.Abstractions.Capabilities;

public sealed record BrinoRexAgentEntityBinding
{
    public required string EntityKind { get; init; }

    public string? EntityIdParameter { get; init; }

    public string? EntityQueryCapabilityName { get; init; }

    public bool CanIndex { get; init; }
}
