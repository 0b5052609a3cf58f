using BrinoRex.AI.Abstractions.Capabilities;

namespace BrinoRex.AI.Abstractions;

/// <summary>
/// Per-agent confirmation threshold for sensitive commands.
/// <see cref="ConfirmFrom"/>: minimum sensitivity that requires user confirmation.
/// </summary>
public sealed record BrinoRexAgentPermissionProfile
{
    /// <summary>
    /// Null means this profile sets no confirmation threshold of its own.
    /// </summary>
    public BrinoRexAgentSensitiveConfirmLevel? ConfirmFrom { get; init; }
}
