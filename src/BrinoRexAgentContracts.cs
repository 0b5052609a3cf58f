namespace BrinoRex.AI.Abstractions;

#region Enums

public enum BrinoRexAgentRole
{
    System,
    User,
    Assistant,
    Tool,
}

/// <summary>
/// Completed is 0, so an unset turn status reads as Completed.
/// </summary>
public enum BrinoRexAgentTurnStatus
{
    Completed,
    Failed,
    Cancelled,
    PermissionDenied,
}

/// <summary>
/// ReasoningDelta and AppActivity sit after the terminal Turn* kinds; appending new kinds keeps
/// existing numeric values unchanged.
/// </summary>
public enum BrinoRexAgentEventKind
{
    TurnStarted,
    TextDelta,
    ToolCallStarted,
    ToolCallDelta,
    PermissionRequested,
    ToolCallCompleted,
    ToolCallFailed,
    MessageCompleted,
    TurnCompleted,
    TurnFailed,
    TurnCancelled,
    ReasoningDelta,

    /// <summary>Background-task app-attributable activity (prompt / response / tool invocation) for observability or debug capture.</summary>
    AppActivity,
}

/// <summary>
/// Personal is 0, so an unset scope reads as Personal.
/// </summary>
public enum BrinoRexAgentDefinitionScope
{
    /// <summary>User-authored agent stored in the local AI Center database.</summary>
    Personal,

    /// <summary>Host-managed default/officially provisioned agent.</summary>
    Provisioned,

    /// <summary>Single-task agent synthesized for one run. Not stored by default.</summary>
    Task,
}

#endregion
