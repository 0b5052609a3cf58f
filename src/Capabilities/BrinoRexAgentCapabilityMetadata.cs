/*
 * Enums that describe an agent capability: its kind, the platforms it may be exported to, its side
 * effect, and the threshold at which sensitive actions need confirming.
 */
namespace BrinoRex.AI.Abstractions.Capabilities;

using System.Text.Json;
using System.Text.Json.Nodes;
using BrinoRex.AI.Abstractions;

#region Enums

public enum BrinoRexAgentCapabilityKind
{
    Action,
    State,
    Interactive,
}

/// <summary>
/// One bit per target with None = 0, so targets combine; for example Internal | Mcp is 3.
/// </summary>
[Flags]
public enum BrinoRexPlatformExportTargets
{
    None = 0,
    Internal = 1 << 0,
    Mcp = 1 << 1,
    AppleAppIntents = 1 << 2,
    AndroidAppFunctions = 1 << 3,
    WindowsAppActions = 1 << 4,
}

public enum BrinoRexAgentSideEffect
{
    /// <summary>
    /// Unknown is value 0, so an unset side effect reads as Unknown.
    /// </summary>
    Unknown,
    Read,
    ViewOnly,
    LocalUiState,
    DraftWrite,
    PersistentWrite,
    ExternalWrite,
    MoneyOrEntitlement,
    SecretAccess,
    ExternalSend,
    HostedModelEgress,
}

public enum BrinoRexAgentSensitiveConfirmLevel
{
    /// <summary>
    /// Off is value 0, the default level.
    /// </summary>
    Off,
    HighAndAbove,
    MediumAndAbove,
    All,
}

#endregion
