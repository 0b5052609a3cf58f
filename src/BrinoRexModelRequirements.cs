namespace BrinoRex.AI.Abstractions;

/// <summary>
/// Functional capability bar for <see cref="BrinoRexModelSelectionSource.Policy"/> routing.
/// Any field left at the default (`false`/`null`) is treated as "no constraint".
/// </summary>
public sealed record BrinoRexModelRequirements
{
    /// <summary>
    /// False only drops the requirement; it never excludes models that do support tool calling.
    /// </summary>
    public bool RequiresToolCalling { get; init; }

    public bool RequiresVision { get; init; }

    public bool RequiresStreaming { get; init; }

    /// <summary>
    /// Null imposes no minimum context size.
    /// </summary>
    public int? MinContextTokens { get; init; }

    /// <summary>
    /// When `true`, eligible only for providers / models tagged <see cref="BrinoRexCatalogFeature.Local"/>;
    /// when `false`, eligible only for non-local ones; `null` means no constraint.
    /// </summary>
    public bool? RequireLocal { get; init; }
}
