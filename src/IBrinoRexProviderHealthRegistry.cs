namespace BrinoRex.AI.Abstractions;

/// <summary>主动路由「目标健康」登记册。</summary>
public interface IBrinoRexProviderHealthRegistry
{
    /// <summary>目标是否处于冷却。</summary>
    /// <param name="providerId">供应标识。</param>
    /// <param name="modelId">模型标识（允许 null/空表示针对 Provider）。</param>
    /// <returns>冷却中为 true。</returns>
    bool IsCoolingDown(string providerId, string? modelId);

    /// <summary>登记一次失败。</summary>
    void ReportFailure(string providerId, string? modelId, BrinoRexModelFailureKind kind);

    /// <summary>登记一次成功（无延迟观测）。</summary>
    void ReportSuccess(string providerId, string? modelId);

    /// <summary>登记一次成功，并可附带延迟观测；默认实现忽略延迟。</summary>
    /// <param name="providerId">供应标识。</param>
    /// <param name="modelId">模型标识。</param>
    /// <param name="observedLatency">观测延迟（<see langword="null"/> 表示不更新延迟样本）。</param>
    void ReportSuccess(string providerId, string? modelId, TimeSpan? observedLatency) =>
        ReportSuccess(providerId, modelId);

    /// <summary>读取某目标观测到的延迟（无样本返回 null）。</summary>
    TimeSpan? GetObservedLatency(string providerId, string? modelId) => null;

    /// <summary>读取某目标的健康快照。</summary>
    BrinoRexProviderHealthSnapshot GetSnapshot(string providerId, string? modelId) =>
        new()
        {
            ProviderId = providerId,
            ModelId = modelId ?? string.Empty,
            IsCoolingDown = IsCoolingDown(providerId, modelId),
            ObservedLatency = GetObservedLatency(providerId, modelId),
        };

    /// <summary>枚举已登记过的健康快照。</summary>
    IReadOnlyList<BrinoRexProviderHealthSnapshot> ListSnapshots() => Array.Empty<BrinoRexProviderHealthSnapshot>();
}
