/*
 * An immutable record describing a capability's side effect, idempotence and destructiveness, and
 * the messages for confirmation and success.
 */
namespace BrinoRex.AI.Abstractions.Capabilities;

public sealed record BrinoRexAgentCapabilitySemantics
{
    /// <summary>
    /// BrinoRexAgentPlatformExportMetadata.GetEffectiveTargets reads this to drop
    /// external-assistant targets.
    /// </summary>
    public BrinoRexAgentSideEffect SideEffect { get; init; }

    public bool IsIdempotent { get; init; }

    public bool IsDestructive { get; init; }

    public bool RequiresUserVisibleConfirmation { get; init; }

    public string? ConfirmationTitle { get; init; }

    public string? ConfirmationMessage { get; init; }

    public string? SuccessMessage { get; init; }
}
