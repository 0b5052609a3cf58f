/*
 * A record of the platform targets a capability is exported to, with per-platform naming, and a
 * method that narrows those targets by opt-out and side effect.
 */
namespace BrinoRex.AI.Abstractions.Capabilities;

public sealed record BrinoRexAgentPlatformExportMetadata
{
    /// <summary>
    /// One mask that clears the three external-assistant targets together.
    /// </summary>
    private const BrinoRexPlatformExportTargets ExternalAssistantTargets =
        BrinoRexPlatformExportTargets.AppleAppIntents
        | BrinoRexPlatformExportTargets.AndroidAppFunctions
        | BrinoRexPlatformExportTargets.WindowsAppActions;

    /// <summary>
    /// Defaults to Internal and Mcp, so platform targets must be added explicitly.
    /// </summary>
    public BrinoRexPlatformExportTargets Targets { get; init; } =
        BrinoRexPlatformExportTargets.Internal | BrinoRexPlatformExportTargets.Mcp;

    public string? AppleSchemaDomain { get; init; }

    public string? AndroidCategory { get; init; }

    public string? WindowsVerb { get; init; }

    public bool AllowExternalAssistants { get; init; } = true;

    public bool AllowWhenAppNotRunning { get; init; }

    public BrinoRexPlatformExportTargets GetEffectiveTargets(
        BrinoRexAgentCapabilitySemantics semantics)
    {
        // The enum is copied into a local, so the Targets property stays unchanged.
        var targets = this.Targets;

        // For example, Targets of AppleAppIntents and Mcp with ExternalSend yields Mcp alone,
        // because Internal and Mcp are never cleared here.
        if (this.AllowExternalAssistants is false
            || semantics.SideEffect
                is BrinoRexAgentSideEffect.ExternalSend
                or BrinoRexAgentSideEffect.HostedModelEgress)
        {
            targets &= ~ExternalAssistantTargets;
        }

        return targets;
    }
}
