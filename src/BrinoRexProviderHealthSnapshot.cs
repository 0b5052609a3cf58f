namespace BrinoRex.AI.Abstractions;

/// <summary>供应路由目标 (ProviderId, ModelId) 的健康快照。</summary>
public sealed record BrinoRexProviderHealthSnapshot
{
    /// <summary>供应标识。</summary>
    public required string ProviderId { get; init; }

    /// <summary>空文本表示针对 Provider 而非某模型。</summary>
    public required string ModelId { get; init; }

    /// <summary>连续失败次数。</summary>
    public int ConsecutiveFailures { get; init; }

    /// <summary>当前是否冷却中。</summary>
    public bool IsCoolingDown { get; init; }

    /// <summary>冷却结束时刻（未冷却时为 <see langword="null"/>）。</summary>
    public DateTimeOffset? CooldownUntilUtc { get; init; }

    /// <summary>冷却剩余时长快照。</summary>
    public TimeSpan? CooldownRemaining { get; init; }

    /// <summary>观测到的延迟（若无样本则为 <see langword="null"/>）。</summary>
    public TimeSpan? ObservedLatency { get; init; }

    /// <summary>已累计成功次数。</summary>
    public int SuccessCount { get; init; }

    /// <summary>最近一次成功时刻；无成功则为 <see langword="null"/>。</summary>
    public DateTimeOffset? LastSuccessAtUtc { get; init; }

    /// <summary>最近一次失败时刻。</summary>
    public DateTimeOffset? LastFailureAtUtc { get; init; }

    /// <summary>最近的延迟样本。</summary>
    public IReadOnlyList<BrinoRexProviderLatencySample> RecentLatencySamples { get; init; } =
        Array.Empty<BrinoRexProviderLatencySample>();
}
