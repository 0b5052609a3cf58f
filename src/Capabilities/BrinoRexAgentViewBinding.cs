namespace BrinoRex.AI.Abstractions.Capabilities;

/// <summary>
/// The UI view a capability operates on.
/// </summary>
public sealed record BrinoRexAgentViewBinding
{
    /// <summary>
    /// Required, so every view binding names at least an entity kind; EntityId and EntityLabel stay
    /// null when the view is not pinned to one record.
    /// </summary>
    public required string EntityKind { get; init; }

    public string? EntityId { get; init; }

    public string? EntityLabel { get; init; }
}
