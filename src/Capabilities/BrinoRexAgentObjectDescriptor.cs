namespace BrinoRex.AI.Abstractions.Capabilities;

/// <summary>
/// ScopeKey names the partition key only; the per-element values live on each member's ScopeValue.
/// </summary>
public sealed record BrinoRexAgentObjectDescriptor(
    string Name,
    string DisplayName,
    string Description,
    string TypeName,
    string ClrType,
    string Route,
    IReadOnlyList<BrinoRexAgentObjectMemberDescriptor> Members,
    /// <summary>
    /// The actor scope key this object's data was partitioned by at export time
    /// (e.g. "user", "role"), or null when unpartitioned/global. Element-level scope
    /// values are carried on each <see cref="BrinoRexAgentObjectMemberDescriptor.ScopeValue"/>.
    /// </summary>
    string? ScopeKey = null);
