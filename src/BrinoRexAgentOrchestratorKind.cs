namespace BrinoRex.AI.Abstractions;

#region Enums

/// <summary>
/// Embedded is 0, so an unset orchestrator kind means in-process.
/// </summary>
public enum BrinoRexAgentOrchestratorKind
{
    /// <summary>Run the agent in-process.</summary>
    Embedded,

    /// <summary>Dispatch the agent's work to a shared orchestration gateway.</summary>
    Gateway,

    /// <summary>Run the agent fully on a hosted orchestration runtime.</summary>
    GatewayHosted,
}

#endregion
