namespace BrinoRex.AI.Abstractions;

/// <summary>
/// ModelProvider is 0 and therefore the default kind.
/// </summary>
public enum NextUIAIProfileKind
{
    ModelProvider,
    AgentHarness,
}

public enum NextUIAIWorkflowMode
{
    /// <summary>Follow the application/session profile when it can satisfy the workflow's required capabilities.</summary>
    Auto,

    /// <summary>Use the selected custom workflow model profile.</summary>
    Custom,
}

/// <summary>
/// Auto is 0 here and in the workflow mode enum, so unset values read as Auto.
/// </summary>
public enum NextUIAIWorkflowExecutionMode
{
    Auto,
    ModelCall,
    AgentRun,
}
