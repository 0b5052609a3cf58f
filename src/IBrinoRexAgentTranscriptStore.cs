/*
 * Keeps per-session agent message history: reads a bounded tail, appends message batches, and
 * compacts a session with a summary string.
 */
namespace BrinoRex.AI.Abstractions;

public interface IBrinoRexAgentTranscriptStore
{
    /// <summary>
    /// maxMessages caps how many messages come back for the session.
    /// </summary>
    Task<IReadOnlyList<BrinoRexAgentMessage>> GetHistoryAsync(string sessionId, int maxMessages, CancellationToken cancellationToken = default);
    Task AppendAsync(string sessionId, IReadOnlyList<BrinoRexAgentMessage> messages, CancellationToken cancellationToken = default);
    Task CompactAsync(string sessionId, string summary, CancellationToken cancellationToken = default);
}
