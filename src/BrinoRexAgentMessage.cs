using System;
using System.Collections.Generic;
using System.Text.Json.Nodes;

namespace BrinoRex.AI.Abstractions;

/// <summary>
/// Represents one message supplied to or produced by an AI model. <see cref="ToolCallId"/> correlates
/// tool messages with the assistant call that requested them; it is not an application execution id.
/// The timestamp and metadata can be preserved when history is replayed across provider adapters.
/// </summary>
/// <param name="Role">Semantic message role.</param>
/// <param name="Content">Textual message content.</param>
/// <param name="Name">Optional author/tool name forwarded to providers that support it.</param>
/// <param name="ToolCallId">Provider-supplied correlation for a tool call or tool result.</param>
public sealed record BrinoRexAgentMessage(
    BrinoRexAgentRole Role,
    string Content,
    string? Name = null,
    string? ToolCallId = null)
{
    /// <summary>Gets the UTC time at which this message was created.</summary>
    public DateTimeOffset CreatedAt { get; init; } = DateTimeOffset.UtcNow;

    /// <summary>Gets optional application/provider metadata associated with the message.</summary>
    public IReadOnlyDictionary<string, JsonNode?> Metadata { get; init; } =
        new Dictionary<string, JsonNode?>();
}
