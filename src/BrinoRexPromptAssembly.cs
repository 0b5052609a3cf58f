using System.Text.Json.Serialization;

namespace BrinoRex.AI.Abstractions;

public sealed record BrinoRexPromptBuildContext(
    BrinoRexAgentTurnInput Input,
    IReadOnlyList<BrinoRexPromptSection> Sections,
    IReadOnlyList<BrinoRexToolDefinition> Tools,
    IReadOnlyList<BrinoRexAgentAttachment> Attachments,
    BrinoRexContextAssemblyOptions Options);

public sealed record BrinoRexPreparedAgentTurn(
    string TurnId,
    BrinoRexAgentTurnInput Input,
    string SystemPrompt,
    IReadOnlyList<BrinoRexAgentMessage> Messages,
    IReadOnlyList<BrinoRexToolDefinition> Tools)
{
    /// <summary>
    /// PreparedAt defaults to the UTC time the record is created, and serializes through the
    /// timestamp converter rather than the default DateTimeOffset format.
    /// </summary>
    [JsonConverter(typeof(BrinoRexJsonTimestampConverter))]
    public DateTimeOffset PreparedAt { get; init; } = DateTimeOffset.UtcNow;

    public int EstimatedTokens { get; init; }

    public bool ContextTrimmed { get; init; }

    /// <summary>
    /// Null means no token budget was applied; ContextTrimmed is set separately and is not derived
    /// from this.
    /// </summary>
    public int? ContextBudgetTokens { get; init; }

    /// <summary>
    /// Subset of <see cref="Tools"/> that is sent back to the model for the current turn.
    /// Empty means no tool definitions were exposed.
    /// </summary>
    public IReadOnlyList<BrinoRexToolDefinition> ModelVisibleTools { get; init; } = [];
}
