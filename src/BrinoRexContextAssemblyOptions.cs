namespace BrinoRex.AI.Abstractions;

/// <summary>
/// Options consumed by an <see cref="IBrinoRexContextAssembler"/>.
/// </summary>
public sealed record BrinoRexContextAssemblyOptions
{
    /// <summary>
    /// Gets the maximum number of non-system history messages to include.
    /// </summary>
    public int MaxHistoryMessages { get; init; } = 16;

    /// <summary>
    /// Gets a value indicating whether tool schemas should be included in assembled context.
    /// </summary>
    public bool IncludeToolSchemas { get; init; } = true;

    /// <summary>
    /// Gets a value indicating whether attachment summaries should be included in assembled context.
    /// </summary>
    public bool IncludeAttachmentSummaries { get; init; } = true;

    /// <summary>
    /// Gets an optional summary that replaces inline history.
    /// </summary>
    public string? ManualSummary { get; init; }

    /// <summary>
    /// Gets an optional value indicating whether tool schemas should be written into the prompt text.
    /// </summary>
    public bool? IncludeToolSchemasInPrompt { get; init; }

    /// <summary>
    /// Overrides the provider-neutral attention prompt budget for this turn when supplied by a host.
    /// </summary>
    public int? MaxInputTokensOverride { get; init; }

    /// <summary>
    /// Overrides and caps the number of ranked model tools exposed for this turn.
    /// </summary>
    public int? MaxModelTools { get; init; }

    /// <summary>
    /// Ensures the named tool is retained even when attention ranking would otherwise omit it.
    /// </summary>
    public string? RequiredModelToolName { get; init; }
}
