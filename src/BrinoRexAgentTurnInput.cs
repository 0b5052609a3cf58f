using System.Text.Json.Nodes;
using System.Text.Json.Serialization;

namespace BrinoRex.AI.Abstractions;

/// <summary>
/// Carries host-owned input and context into a turn-accepting agent without depending on the BrinoRex component runtime.
/// </summary>
/// <param name="SessionId">The agent session identifier.</param>
/// <param name="UserMessage">The user message that should be appended to the session.</param>
public sealed record BrinoRexAgentTurnInput(string SessionId, BrinoRexAgentMessage UserMessage)
{
    /// <summary>
    /// Gets the optional turn identifier.
    /// </summary>
    public string? TurnId { get; init; }

    /// <summary>
    /// Gets the optional harness identifier.
    /// </summary>
    public string? HarnessId { get; init; }

    /// <summary>
    /// Gets the optional provider identifier.
    /// </summary>
    public string? ProviderId { get; init; }

    /// <summary>
    /// Gets the optional model identifier.
    /// </summary>
    public string? ModelId { get; init; }

    /// <summary>
    /// Gets the optional agent identifier.
    /// </summary>
    public string? AgentId { get; init; }

    /// <summary>
    /// Gets the prior messages already stored by the host.
    /// </summary>
    public IReadOnlyList<BrinoRexAgentMessage> History { get; init; } = [];

    /// <summary>
    /// Gets the optional attachment metadata included with this turn.
    /// </summary>
    public IReadOnlyList<BrinoRexAgentAttachment> Attachments { get; init; } = [];

    /// <summary>
    /// Gets custom prompt sections that should be appended to the system prompt.
    /// </summary>
    public IReadOnlyList<BrinoRexPromptSection> SystemPromptSections { get; init; } = [];

    /// <summary>
    /// Gets options that control provider-neutral context assembly.
    /// </summary>
    public BrinoRexContextAssemblyOptions ContextOptions { get; init; } = new();

    /// <summary>
    /// Gets host-provided structured metadata for this turn.
    /// </summary>
    public IReadOnlyDictionary<string, JsonNode?> Metadata { get; init; } = new Dictionary<string, JsonNode?>();

    /// <summary>
    /// Gets the host-owned input reader evaluated once after the turn user message is appended.
    /// </summary>
    [JsonIgnore]
    public IBrinoRexAgentInputReader? InputReader { get; init; }

    /// <summary>
    /// Gets an optional per-turn tool surface. When omitted, the host uses the agent's default tool registry.
    /// </summary>
    [JsonIgnore]
    public IBrinoRexToolRegistry? ToolSurface { get; init; }
}
