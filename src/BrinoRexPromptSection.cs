namespace BrinoRex.AI.Abstractions;

/// <summary>
/// Represents an additional section to append to the context assembler's system prompt.
/// </summary>
/// <param name="Id">The stable section identifier.</param>
/// <param name="Content">The section content.</param>
/// <param name="Order">The ordering value; lower values are emitted first.</param>
/// <param name="Title">An optional section title.</param>
/// <param name="IsEnabled">A value indicating whether the section should be emitted.</param>
public sealed record BrinoRexPromptSection(
    string Id,
    string Content,
    int Order = 0,
    string? Title = null,
    bool IsEnabled = true);
