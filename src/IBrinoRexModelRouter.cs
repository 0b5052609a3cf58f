namespace BrinoRex.AI.Abstractions;

/// <summary>主动供应路由器契约。</summary>
public interface IBrinoRexModelRouter
{
    /// <summary>在请求发出前产出有序候选目标。</summary>
    /// <param name="request">路由请求。</param>
    /// <param name="ct">取消令牌。</param>
    /// <returns>有序候选链决策。</returns>
    ValueTask<BrinoRexModelRouteDecision> RouteAsync(BrinoRexModelRouteRequest request, CancellationToken ct = default);

    /// <summary>在前一候选失败时挑选可替代候选。</summary>
    /// <param name="failed">刚失败的候选。</param>
    /// <param name="kind">失败类别。</param>
    /// <param name="request">原始路由请求（用于候选集）。</param>
    /// <param name="ct">取消令牌。</param>
    /// <returns>下一候选。</returns>
    ValueTask<BrinoRexModelCandidate> ReportFailureAsync(
        BrinoRexModelCandidate failed,
        BrinoRexModelFailureKind kind,
        BrinoRexModelRouteRequest request,
        CancellationToken ct = default);

    /// <summary>路由目标成功一次。</summary>
    /// <param name="candidate">实际使用的候选。</param>
    /// <param name="sessionId">会话标识（可为 null）。</param>
    void ReportSuccess(BrinoRexModelCandidate candidate, string? sessionId);

    /// <summary>路由目标成功一次，并可上报调用侧观测到的延迟；默认实现忽略延迟。</summary>
    /// <param name="candidate">实际使用的候选。</param>
    /// <param name="sessionId">会话标识（可为 null）。</param>
    /// <param name="observedLatency">本次调用的观测延迟（未知时为 null）。</param>
    void ReportSuccess(BrinoRexModelCandidate candidate, string? sessionId, TimeSpan? observedLatency) =>
        ReportSuccess(candidate, sessionId);
}
