/*
 * A model provider with an Id, its model descriptors and a check of whether it can serve a
 * request.
 */
namespace BrinoRex.AI.Abstractions;

public interface IBrinoRexModelProvider
{
    string Id { get; }
    IReadOnlyList<BrinoRexModelDescriptor> GetModels();
    bool Supports(BrinoRexModelRequest request);
}
