/*
 * Declares the attributes that tag classes, methods and properties with agent metadata: methods as
 * actions with risk, confirmation, platform-export and planning settings; properties as state;
 * classes as objects, routes, owners, interactive surfaces or entities; and classes or properties
 * as ignored. Each may appear only once per target. Values come from one required constructor
 * argument plus optional init properties. The only logic here is the ignore check, which reads
 * attributes through reflection.
 */
using System.Reflection;

namespace BrinoRex.AI.Abstractions.Capabilities;

[AttributeUsage(AttributeTargets.Method, AllowMultiple = false)]
public sealed class SxAgentActionAttribute(string description) : Attribute
{
    public string Description { get; } = description;

    public string? Name { get; init; }

    public string? Domain { get; init; }

    public BrinoRexToolRiskLevel Risk { get; init; }

    public bool RequiresPermission { get; init; }

    public bool ReadOnly { get; init; }

    public BrinoRexAgentSideEffect SideEffect { get; init; }

    public bool IsIdempotent { get; init; }

    public bool IsDestructive { get; init; }

    public bool RequiresUserVisibleConfirmation { get; init; }

    public string? ConfirmationTitle { get; init; }

    public string? ConfirmationMessage { get; init; }

    public string? SuccessMessage { get; init; }

    /// <summary>
    /// Unless set, an action is exported to the internal and MCP targets only; assigning this
    /// replaces both flags rather than adding to them.
    /// </summary>
    public BrinoRexPlatformExportTargets PlatformTargets { get; init; } =
        BrinoRexPlatformExportTargets.Internal | BrinoRexPlatformExportTargets.Mcp;

    public string? AppleSchemaDomain { get; init; }

    public string? AndroidCategory { get; init; }

    public string? WindowsVerb { get; init; }

    public bool AllowExternalAssistants { get; init; }

    public bool AllowWhenAppNotRunning { get; init; }

    public string? EntityKind { get; init; }

    public string? EntityIdParameter { get; init; }

    public string? EntityQueryCapabilityName { get; init; }

    public bool EntityCanIndex { get; init; }

    public BrinoRexToolPlanningRole PlanningRole { get; init; } = BrinoRexToolPlanningRole.General;

    /// <summary>
    /// These arrays default to empty rather than null, so readers can enumerate them without a null
    /// check.
    /// </summary>
    public string[] PlanningKeywords { get; init; } = [];

    public string[] RequiresCapabilities { get; init; } = [];

    public bool AttendedOnly { get; init; }

    public string? PromptRisk { get; init; }
}

/// <summary>
/// Inherited = false keeps a subclass from picking up its base class's object marker, unlike the
/// ignore attribute below, which keeps the default.
/// </summary>
[AttributeUsage(AttributeTargets.Class, AllowMultiple = false, Inherited = false)]
public sealed class SxAgentObjectAttribute(string displayName) : Attribute
{
    public string DisplayName { get; } = displayName;

    public string? Name { get; init; }

    public string? Description { get; init; }
}

[AttributeUsage(AttributeTargets.Class, AllowMultiple = false)]
public sealed class SxAgentOwnerAttribute(Type ownerPageModel) : Attribute
{
    public Type OwnerPageModel { get; } = ownerPageModel;
}

[AttributeUsage(AttributeTargets.Class, AllowMultiple = false)]
public sealed class SxAgentRouteAttribute(string route) : Attribute
{
    public string Route { get; } = route;

    public string? DisplayName { get; init; }
}

[AttributeUsage(AttributeTargets.Class, AllowMultiple = false)]
public sealed class SxAgentInteractiveAttribute(string description) : Attribute
{
    public string Description { get; } = description;

    public string? Name { get; init; }

    /// <summary>
    /// Interactive surfaces default to the Read risk level, whereas an action's Risk falls back to
    /// the enum's zero value.
    /// </summary>
    public BrinoRexToolRiskLevel Risk { get; init; } = BrinoRexToolRiskLevel.Read;
}

[AttributeUsage(AttributeTargets.Property, AllowMultiple = false)]
public sealed class SxAgentStateAttribute(string description) : Attribute
{
    public string Description { get; } = description;

    public string? Name { get; init; }

    public string? Domain { get; init; }
}

[AttributeUsage(AttributeTargets.Class | AttributeTargets.Property, AllowMultiple = false)]
public sealed class SxAgentIgnoreAttribute(string reason) : Attribute
{
    public string Reason { get; } = reason;

    public static bool IsClassIgnored(Type type)
    {
        ArgumentNullException.ThrowIfNull(type);
        // With inherit: true and the attribute's default inheritable usage, a class counts as
        // ignored when it or any base class carries the attribute; property-level ignore marks are
        // not checked here.
        return type.GetCustomAttribute<SxAgentIgnoreAttribute>(inherit: true) is not null;
    }
}

[AttributeUsage(AttributeTargets.Class | AttributeTargets.Property, AllowMultiple = false)]
public sealed class SxAgentEntityAttribute(string kind) : Attribute
{
    public string Kind { get; } = kind;

    public string? IdMember { get; init; }

    public string? DisplayNameMember { get; init; }

    public string? SearchKeywordsMember { get; init; }

    public bool IndexForSemanticSearch { get; init; }
}
