namespace BrinoRex.AI.Abstractions.Capabilities;

using System.Text.Json.Nodes;
using BrinoRex.AI.Abstractions;
using BrinoRex.AI.Abstractions.Capabilities;

/// <summary>
/// Immutable contract for one agent capability. Positional members are required; every init-only
/// member below has a default, so a descriptor built from the constructor alone is entity-agnostic,
/// not view-scoped and has no planning keywords or dependencies.
/// </summary>
public sealed record BrinoRexAgentCapabilityDescriptor(
    string Name,
    string Description,
    BrinoRexAgentCapabilityKind Kind,
    JsonObject ParametersSchema,
    string Domain,
    BrinoRexToolRiskLevel Risk,
    bool RequiresPermission,
    BrinoRexAgentCapabilityActivation Activation)
{
    /// <summary>
    /// Set independently of Risk and RequiresPermission; nothing in this record keeps the three
    /// consistent.
    /// </summary>
    public bool IsReadOnly { get; init; }

    /// <summary>
    /// Business semantics of this capability: what business problem it solves,
    /// which entity it applies to, when to prefer it vs other tools, and what
    /// risk or data scope it has. Empty (default) unless explicitly authored.
    /// </summary>
    public BrinoRexAgentCapabilitySemantics Semantics { get; init; } = new();

    /// <summary>
    /// The business entity this capability applies to (e.g. customer, product,
    /// report). Null when the capability is entity-agnostic.
    /// </summary>
    public BrinoRexAgentEntityBinding? EntityBinding { get; init; }

    /// <summary>
    /// The UI view (when an active UI exists) this capability operates on.
    /// Null when the capability is not view-scoped.
    /// </summary>
    public BrinoRexAgentViewBinding? ViewBinding { get; init; }

    /// <summary>
    /// Export metadata for a platform registry publisher.
    /// </summary>
    public BrinoRexAgentPlatformExportMetadata PlatformExport { get; init; } = new();

    /// <summary>
    /// Runtime availability metadata.
    /// </summary>
    public BrinoRexAgentAvailabilityMetadata Availability { get; init; } = new();

    /// <summary>
    /// How the remote planning pass should use this tool.
    /// </summary>
    public BrinoRexToolPlanningRole PlanningRole { get; init; }

    /// <summary>
    /// Extra words/phrases that should select this tool during planning.
    /// </summary>
    public IReadOnlyList<string> PlanningKeywords { get; init; } = [];

    /// <summary>
    /// Other tools that must be present in the visible capability set before the
    /// planner may select this one. Empty for capabilities with no structural
    /// dependencies.
    /// </summary>
    public IReadOnlyList<string> RequiresCapabilities { get; init; } = [];

    /// <summary>
    /// Qualitative prompt-exposure risk for the runtime gate (e.g. "high", "medium",
    /// "low"), or null when not set.
    /// </summary>
    public string? PromptRisk { get; init; }

    /// <summary>
    /// True for tools only meaningful in an attended interactive session.
    /// </summary>
    public bool AttendedOnly { get; init; }

    /// <summary>
    /// The object instance behind a bound capability. Null for delegate tools
    /// and cross-cutting tools.
    /// </summary>
    public object? BoundOwner { get; init; }

    /// <summary>
    /// Receives the owner object first, then named arguments, then a cancellation token. Null means
    /// the descriptor carries no callable of its own.
    /// </summary>
    public Func<object, IReadOnlyDictionary<string, object?>, CancellationToken, ValueTask<BrinoRexToolResult>>? Invoke { get; init; }
}
