namespace BrinoRex.AI.Abstractions.Capabilities;

using System.Text;

/// <summary>
/// BCL-only converters for capability-surface names. Uses plain char math and
/// invariant lowercasing so emitted names are stable across environments.
/// </summary>
public static class BrinoRexAgentCapabilityNaming
{
    /// <summary>
    /// Lowercases <paramref name="name"/> and inserts hyphens at every CamelCase
    /// boundary: before an uppercase letter that follows a lowercase letter or digit
    /// (<c>"GetCustomers"</c> → <c>"get-customers"</c>) or at the tail of an
    /// acronym before the next title word (<c>"SetXYZFilter"</c> →
    /// <c>"set-xyz-filter"</c>). No other separators are inserted or removed.
    /// </summary>
    public static string ToKebab(string name)
    {
        // Null and empty inputs are returned unchanged rather than throwing.
        if (string.IsNullOrEmpty(name))
        {
            return name;
        }

        // Eight spare slots cover a few hyphens before the builder has to grow.
        var sb = new StringBuilder(name.Length + 8);
        for (var i = 0; i < name.Length; i++)
        {
            var c = name[i];
            if (char.IsUpper(c))
            {
                // A null character stands in for "no neighbour"; it is neither upper, lower nor a
                // digit, so it never triggers a break.
                var prev = i > 0 ? name[i - 1] : '\0';
                var next = i + 1 < name.Length ? name[i + 1] : '\0';
                // Digits count like lowercase, so "Page2Items" becomes "page2-items".
                var breakAfterLower = i > 0 && (char.IsLower(prev) || char.IsDigit(prev));
                // Breaks only at the last capital of a run that is followed by a lowercase letter:
                // "XYZFilter" becomes "xyz-filter", while a trailing "ID" stays "id".
                var breakAcronymTail = i > 0 && char.IsUpper(prev) && char.IsLower(next);
                if (breakAfterLower || breakAcronymTail)
                {
                    sb.Append('-');
                }
            }

            // Invariant lowercasing keeps output independent of the current culture.
            sb.Append(char.ToLowerInvariant(c));
        }

        return sb.ToString();
    }
}
