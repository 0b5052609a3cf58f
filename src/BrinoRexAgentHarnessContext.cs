using System.Text.Json.Nodes;

namespace BrinoRex.AI.Abstractions;

/// <summary>
/// Identifies the harness adapter carrying an execution without exposing its concrete class.
/// </summary>
/// <param name="HarnessId">The stable harness identifier.</param>
/// <param name="ProviderId">The stable agent provider identifier, when applicable.</param>
/// <param name="ModelId">The stable model identifier, when applicable.</param>
/// <param name="Metadata">Optional public harness metadata.</param>
public sealed record BrinoRexAgentHarnessContext(
    string? HarnessId,
    string? ProviderId,
    string? ModelId,
    IReadOnlyDictionary<string, JsonNode?>? Metadata);
