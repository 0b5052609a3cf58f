namespace BrinoRex.AI.Abstractions;

/// <summary>单次延迟观测样本。</summary>
/// <param name="RecordedAtUtc">记录时刻。</param>
/// <param name="Latency">延迟时长。</param>
public sealed record BrinoRexProviderLatencySample(DateTimeOffset RecordedAtUtc, TimeSpan Latency);
