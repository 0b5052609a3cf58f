namespace BrinoRex.AI.Abstractions;

/// <summary>候选执行目标。</summary>
public sealed record BrinoRexModelCandidate(
    string ProviderId,
    string ModelId,
    BrinoRexModelDescriptor Descriptor);
