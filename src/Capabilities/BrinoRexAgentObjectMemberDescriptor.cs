namespace BrinoRex.AI.Abstractions.Capabilities;

/// <summary>
/// Optional members default to null or false, so a plain member needs only the first nine
/// arguments. EnumType and CollectionItemType are runtime types, unlike the string TypeName and
/// ClrType.
/// </summary>
public sealed record BrinoRexAgentObjectMemberDescriptor(
    string Name,
    string DisplayName,
    string Description,
    string TypeName,
    string ClrType,
    bool IsReadOnly,
    bool IsSortable,
    bool IsFilterable,
    bool IsGroupable,
    IReadOnlyList<string>? AllowedOperators = null,
    bool SupportsTime = false,
    Type? EnumType = null,
    bool IsCollection = false,
    Type? CollectionItemType = null,
    string? TimeGranularity = null,
    int? MaxDecimal = null,
    /// <summary>
    /// The grid's projection name for this member (may differ from <see cref="Name"/>
    /// after advanced <c>[BrinoRexColumn]</c> overrides). Null when unavailable. Used to
    /// answer MCP/tool queries over GridState; not part of the numeric-member shape.
    /// </summary>
    string? ProjectionMemberName = null,
    /// <summary>
    /// Coarse semantic grouping for this member (<c>violation-count</c> | <c>date</c> |
    /// <c>identity</c> | <c>status-or-process-state</c> | <c>primary-entity-identity</c>).
    /// Drives the planner's row-aggregate mode and the <c>brinorex_answer_grid_member_query</c>
    /// routing tool. Null = none/unknown.
    /// </summary>
    string? SemanticKind = null,
    /// <summary>
    /// Actor-scope partitioning declaration. Null when this member's data is not
    /// partitioned by actor.
    /// </summary>
    BrinoRexAgentDataScopeDescriptor? DataScope = null,
    /// <summary>
    /// Concrete scope value for this element, materialized during <see cref="BrinoRexElementScopeContext"/>
    /// scoped export from the source actor (e.g. customer number = "CUST001").
    /// Null when unscoped or when this member carries the scope field itself and
    /// scope values should be read from the member data instead.
    /// </summary>
    string? ScopeValue = null);

/// <summary>
/// The actor scope key a member's data is partitioned by, such as "user" or "role".
/// </summary>
public sealed record BrinoRexAgentDataScopeDescriptor(string ScopeKey);
