using System.Diagnostics.CodeAnalysis;

namespace BrinoRex.AI.Abstractions;

/// <summary>主动路由产出的有序候选链。</summary>
public sealed record BrinoRexModelRouteDecision
{
    /// <summary>可尝试的有序候选链（空集表示无可试目标）。</summary>
    public required IReadOnlyList<BrinoRexModelCandidate> Candidates { get; init; }

    /// <summary>是否为降级产出的候选链。</summary>
    public bool IsDegraded { get; init; }

    /// <summary>降级原因（可选）。</summary>
    public string? DegradeReason { get; init; }

    /// <summary>候选链的选择来源。</summary>
    public required BrinoRexModelSelectionSource Source { get; init; }
}
