/*
 * Immutable description of one model's identity, capabilities, token limits and per-million-token
 * pricing; only Id and DisplayName are required.
 */
using System.Text.Json.Nodes;

namespace BrinoRex.AI.Abstractions;

public sealed record BrinoRexModelDescriptor(
    string Id,
    string DisplayName)
{
    public string? ProviderId { get; init; }

    public bool SupportsStreaming { get; init; }

    public bool SupportsToolCalling { get; init; }

    public int? ContextWindow { get; init; }

    /// <summary>
    /// Each instance gets its own new empty dictionary unless an initializer supplies one.
    /// </summary>
    public IReadOnlyDictionary<string, JsonNode?> Metadata { get; init; } = new Dictionary<string, JsonNode?>();

    public int? MaxInputTokens { get; init; }

    public int? MaxOutputTokens { get; init; }

    public bool SupportsVision { get; init; }

    public bool SupportsReasoning { get; init; }

    public decimal? InputCostPerMTok { get; init; }

    public decimal? OutputCostPerMTok { get; init; }

    public bool IsLocal { get; init; }

    /// <summary>
    /// Left unset, this is the enum's zero value.
    /// </summary>
    public BrinoRexModelSpeedClass SpeedClass { get; init; }
}
