/*
 * Agent definitions are listed, fetched and deleted by agent id, and saved whole, with every call
 * asynchronous and cancellable.
 */
namespace BrinoRex.AI.Abstractions;

/// <summary>Persists Agent definitions.</summary>
public interface IBrinoRexAgentDirectory
{
    ValueTask<IReadOnlyList<BrinoRexAgentDefinition>> ListAsync(CancellationToken cancellationToken = default);
    ValueTask<BrinoRexAgentDefinition> GetAsync(string agentId, CancellationToken cancellationToken = default);
    /// <summary>
    /// Takes only the definition, so the agent it saves is identified by the definition itself.
    /// </summary>
    ValueTask SaveAsync(BrinoRexAgentDefinition definition, CancellationToken cancellationToken = default);
    /// <summary>
    /// Deletion takes just the id, matching GetAsync.
    /// </summary>
    ValueTask DeleteAsync(string agentId, CancellationToken cancellationToken = default);

    /// <summary>Fired when persistent-agent definitions change.</summary>
    event Action Changed;
}
