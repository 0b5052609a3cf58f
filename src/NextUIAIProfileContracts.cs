/*
 * Records for profiles and workflows. A profile definition has a kind, optional provider and model
 * ids and capability flags, and a workflow definition names the capabilities it needs. Workflow
 * settings choose Auto or a custom profile plus an execution mode. The resolved profile brings
 * together a profile id, execution mode, parameters and permission mode.
 */
namespace BrinoRex.AI.Abstractions;

using System.Text.Json.Nodes;

public sealed record NextUIAIProfileDefinition
{
    public required string ProfileId { get; init; }
    /// <summary>
    /// Unset Kind is ModelProvider, the enum's value 0.
    /// </summary>
    public NextUIAIProfileKind Kind { get; init; }
    public string? ProviderId { get; init; }
    public string? ModelId { get; init; }
    public NextUIAIProfileCapability Capabilities { get; init; }
}

/// <summary>
/// Carries its own ProfileId, which SetSettings takes as the target profile.
/// </summary>
public sealed record NextUIAIProfileSettings
{
    public required string ProfileId { get; init; }
    /// <summary>
    /// Starts as an empty dictionary, so it is non-null unless set to null.
    /// </summary>
    public IReadOnlyDictionary<string, JsonNode?> Parameters { get; init; } = new Dictionary<string, JsonNode?>();
}

public sealed record NextUIAIWorkflowDefinition
{
    public required string WorkflowId { get; init; }
    /// <summary>
    /// For example, Chat | CodeEdit requires both bits in one profile's Capabilities.
    /// </summary>
    public NextUIAIProfileCapability RequiredCapabilities { get; init; }
}

public sealed record NextUIAIWorkflowSettings
{
    /// <summary>
    /// Unset Mode is Auto, value 0.
    /// </summary>
    public NextUIAIWorkflowMode Mode { get; init; }
    /// <summary>
    /// Nullable; it names the profile that the Custom mode uses.
    /// </summary>
    public string? CustomProfileId { get; init; }
    /// <summary>
    /// Unset ExecutionMode is Auto, value 0.
    /// </summary>
    public NextUIAIWorkflowExecutionMode ExecutionMode { get; init; }
}

public sealed record NextUIAIResolvedProfile
{
    public required string ProfileId { get; init; }
    public NextUIAIWorkflowExecutionMode ExecutionMode { get; init; }
    /// <summary>
    /// Starts empty, like the profile settings' Parameters.
    /// </summary>
    public IReadOnlyDictionary<string, JsonNode?> Parameters { get; init; } = new Dictionary<string, JsonNode?>();
    /// <summary>
    /// Unset PermissionMode is ReadOnly, the value 0 of that enum.
    /// </summary>
    public BrinoRexAgentExecutionPermissionMode PermissionMode { get; init; }
}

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
/// Auto is value 0, so an unset execution mode is Auto.
/// </summary>
public enum NextUIAIWorkflowExecutionMode
{
    Auto,
    ModelCall,
    AgentRun,
}
