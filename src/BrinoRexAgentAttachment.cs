using System.Text.Json.Nodes;

namespace BrinoRex.AI.Abstractions;

/// <summary>
/// Describes an attachment or source material associated with an agent turn.
/// </summary>
/// <param name="Id">The stable attachment identifier.</param>
/// <param name="Name">The human-readable attachment name.</param>
/// <param name="ContentType">The media or content type.</param>
/// <param name="Summary">An optional already-computed or host-provided summary.</param>
public sealed record BrinoRexAgentAttachment(
    string Id,
    string Name,
    string ContentType,
    string? Summary = null)
{
    /// <summary>
    /// Gets structured metadata that did not fit the first-class fields.
    /// </summary>
    public IReadOnlyDictionary<string, JsonNode?> Metadata { get; init; } = new Dictionary<string, JsonNode?>();
}
