/*
 * Sorts model failure text into either a context-window overflow or a generic provider error by a
 * case-insensitive substring search for a fixed set of overflow phrases; null, empty or unmatched
 * text counts as a provider error.
 */
namespace BrinoRex.AI.Abstractions;

public static class BrinoRexModelFailureClassification
{
    private static readonly string[] ContextOverflowMarkers =
    [
        "n_ctx",
        "context length",
        "context window",
        "maximum context",
    ];

    public static bool IsContextOverflow(string? text)
    {
        if (string.IsNullOrEmpty(text))
            return false;

        foreach (var marker in ContextOverflowMarkers)
        {
            if (text.Contains(marker, StringComparison.OrdinalIgnoreCase))
                return true;
        }

        return false;
    }

    public static BrinoRexModelFailureKind Classify(string? text)
    {
        if (!IsContextOverflow(text))
            return BrinoRexModelFailureKind.ProviderError;
        return BrinoRexModelFailureKind.ContextWindowExceeded;
    }

    public static BrinoRexModelFailureKind Classify(string? message, string? details)
    {
        // A match in either text is enough: a null message with details reading "Maximum Context
        // reached" still yields ContextWindowExceeded.
        if (!IsContextOverflow(message) && !IsContextOverflow(details))
            return BrinoRexModelFailureKind.ProviderError;
        return BrinoRexModelFailureKind.ContextWindowExceeded;
    }
}
