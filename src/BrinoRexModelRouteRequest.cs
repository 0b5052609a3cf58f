using System.Diagnostics.CodeAnalysis;

namespace BrinoRex.AI.Abstractions;

/// <summary>
/// Input to <see cref="IBrinoRexModelRouter.SelectAsync"/> — describes both the explicit selection
/// (if any) and the policy / requirements context the router should fall back to.
/// </summary>
/// <param name="Source">How to select. Explicit selections win over policy.</param>
/// <param name="ExplicitProviderId">Required when <paramref name="Source"/> is <see cref="BrinoRexModelSelectionSource.Explicit"/>.</param>
/// <param name="ExplicitModelId">Required when <paramref name="Source"/> is <see cref="BrinoRexModelSelectionSource.Explicit"/>.</param>
/// <param name="Policy">Used to select a model when <paramref name="Source"/> is <see cref="BrinoRexModelSelectionSource.Policy"/> or when explicit selection is missing/disabled.</param>
/// <param name="Requirements">Capability bar the selected model must satisfy.</param>
/// <param name="SessionId">Optional opaque session id (used by hosts for audit; the router does not require it).</param>
public sealed record BrinoRexModelRouteRequest
{
    /// <summary>
    /// Required so every request states its selection mode instead of silently taking the enum
    /// default.
    /// </summary>
    public required BrinoRexModelSelectionSource Source { get; init; }

    /// <summary>
    /// Nullable because only explicit selection uses it; the record itself does not check this
    /// against Source.
    /// </summary>
    public string? ExplicitProviderId { get; init; }

    public string? ExplicitModelId { get; init; }

    /// <summary>
    /// Neither required nor initialized, so an omitted policy is the default value of
    /// BrinoRexRoutePolicy rather than a deliberate choice.
    /// </summary>
    public BrinoRexRoutePolicy Policy { get; init; }

    /// <summary>
    /// Defaults to an all-unset instance, so omitting requirements means no constraint instead of
    /// null.
    /// </summary>
    public BrinoRexModelRequirements Requirements { get; init; } = new();

    public string? SessionId { get; init; }
}
