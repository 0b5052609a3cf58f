/*
 * Lists agent objects, finds one by query string, and invokes a named member on a queried object,
 * returning a tool result.
 */
namespace BrinoRex.AI.Abstractions.Capabilities;

public interface IBrinoRexAgentObjectRegistry
{
    IReadOnlyList<BrinoRexAgentObjectDescriptor> ListObjects();
    BrinoRexAgentObjectDescriptor FindObject(string query);
    /// <summary>
    /// Arguments are keyed by parameter name with untyped values.
    /// </summary>
    ValueTask<BrinoRexToolResult> InvokeAsync(string objectQuery, string memberName, IReadOnlyDictionary<string, object> arguments, CancellationToken cancellationToken = default);
    event Action Changed;
}
