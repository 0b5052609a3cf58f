/*
 * Immutable record of a tool call awaiting permission, identified by approval, run and turn ids,
 * with its risk level, offered actions, and an optional resolution time and decision.
 */
namespace BrinoRex.AI.Abstractions;

public sealed record BrinoRexPendingApproval
{
    public required string ApprovalId { get; init; }
    public required string RunId { get; init; }
    public required string TurnId { get; init; }
    public required string ToolName { get; init; }
    public string? Title { get; init; }
    public string? Description { get; init; }
    public BrinoRexToolRiskLevel RiskLevel { get; init; }
    /// <summary>
    /// Leaving this unset gives an empty list rather than null.
    /// </summary>
    public IReadOnlyList<BrinoRexPermissionAction> AllowedActions { get; init; } = Array.Empty<BrinoRexPermissionAction>();
    public string? ArgumentsJson { get; init; }
    public DateTimeOffset RequestedAt { get; init; }
    public DateTimeOffset? ResolvedAt { get; init; }
    public BrinoRexPermissionDecision? Decision { get; init; }
}
