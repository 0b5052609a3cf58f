/*
 * Declares a model catalog with a list of candidates, a lookup by provider and model id, a refresh
 * and a Changed event. Enums give the route policy, the failure kinds, the speed class and how a
 * model was selected.
 */
namespace BrinoRex.AI.Abstractions;

using BrinoRex.AI.Abstractions.Capabilities;

public interface IBrinoRexModelCatalog
{
    ValueTask<IReadOnlyList<BrinoRexModelCandidate>> ListAsync(CancellationToken ct = default);
    /// <summary>
    /// Both ids are needed because a candidate is looked up by its provider and model id together.
    /// </summary>
    ValueTask<BrinoRexModelCandidate> FindAsync(string providerId, string modelId, CancellationToken ct = default);
    event Action Changed;
    ValueTask RefreshAsync(CancellationToken ct = default);
}

#region Enums

/// <summary>
/// Balanced is value 0, the default policy.
/// </summary>
public enum BrinoRexRoutePolicy { Balanced, Cost, Quality, Speed }

public enum BrinoRexModelFailureKind { ProviderError, ContextWindowExceeded, ContentRefused, ModelOutputInvalid }

public enum BrinoRexModelSpeedClass { Standard, Fast, Slow }

/// <summary>
/// Auto is value 0, so an unset source reads as Auto.
/// </summary>
public enum BrinoRexModelSelectionSource { Auto, ConfiguredDefault, ExplicitUser }

#endregion
