namespace BrinoRex.AI.Abstractions;

/// <summary>
/// Declarative definition for an BrinoRexAgent.
/// </summary>
/// <param name="AgentId">Stable identifier (e.g. "coder").</param>
/// <param name="Name">Display name (e.g. "BrinoRex Coder").</param>
/// <param name="Role">Role description of the agent.</param>
/// <param name="Goal">Long-term goal.</param>
/// <param name="Persona">Soft persona.</param>
/// <param name="AvatarEmoji">Display avatar.</param>
/// <param name="PreferredProviderId">Optional provider selection.</param>
/// <param name="PreferredModelId">Optional model selection.</param>
/// <param name="HarnessId">Which installed harness this agent runs on.</param>
/// <param name="ToolProfile">Tool allow/deny lists.</param>
/// <param name="PermissionProfile">Permission rules scoped to this agent.</param>
/// <param name="Scope">Persistence scope.</param>
/// <param name="ScopeId">Identifier of the scope, if any.</param>
public sealed record BrinoRexAgentDefinition
{
    /// <summary>
    /// Only AgentId and Name are required; every other field may be left null, and Scope falls back
    /// to its enum default.
    /// </summary>
    public required string AgentId { get; init; }
    public required string Name { get; init; }
    public string? Role { get; init; }
    public string? Goal { get; init; }
    public string? Persona { get; init; }
    public string? AvatarEmoji { get; init; }
    public string? PreferredProviderId { get; init; }
    public string? PreferredModelId { get; init; }
    public string? HarnessId { get; init; }
    public BrinoRexAgentToolProfile? ToolProfile { get; init; }
    public BrinoRexAgentPermissionProfile? PermissionProfile { get; init; }
    /// <summary>
    /// Scope has no initializer, so an omitted value becomes the enum's zero member; ScopeId is not
    /// tied to it.
    /// </summary>
    public BrinoRexAgentDefinitionScope Scope { get; init; }
    public string? ScopeId { get; init; }
    /// <summary>
    /// CreatedAt is not set here, so an omitted value stays DateTimeOffset default rather than the
    /// creation time.
    /// </summary>
    public DateTimeOffset CreatedAt { get; init; }
    public IReadOnlyDictionary<string, string>? Metadata { get; init; }
}
