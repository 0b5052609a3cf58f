/*
 * Maps provider ID spellings onto one canonical ID through a case-insensitive alias table, and
 * builds a reverse index from each canonical ID to all of its spellings once, when the type is
 * initialized. Normalize trims the input and swaps a known alias for its canonical ID.
 * AreEquivalent compares two IDs after that step. SpellingsOf uses the reverse index to list the
 * known spellings of an ID, starting with the caller's own trimmed text.
 */
using System.Diagnostics.CodeAnalysis;

namespace BrinoRex.AI.Abstractions;

/// <summary>已登记的 Provider 标识别名表。</summary>
public static class NextUIAIProviderIdAliases
{
    /// <summary>Anthropic/Claude 族的已知别名。</summary>
    private static readonly IReadOnlyDictionary<string, string> AliasToCanonical =
        new Dictionary<string, string>(StringComparer.OrdinalIgnoreCase)
        {
            ["anthropic"] = "claude",
        };

    /// <summary>逆向索引：Canonical → 别名列表（不区分大小写）。</summary>
    private static readonly IReadOnlyDictionary<string, string[]> CanonicalToSpellings =
        AliasToCanonical.GroupBy(
                pair => pair.Value, StringComparer.OrdinalIgnoreCase)
            .ToDictionary(
                group => group.Key,
                group =>
                {
                    // The canonical ID comes first in each entry, followed by every alias grouped
                    // under it.
                    var list = new List<string> { group.Key };
                    list.AddRange(group.Select(pair => pair.Key));
                    return list.ToArray();
                },
                StringComparer.OrdinalIgnoreCase);

    /// <summary>把任意写法归一成 Canonical ID。</summary>
    /// <param name="providerId">原始写法，可为 <see langword="null"/>、空或前后带空白。</param>
    /// <returns>
    /// 命中别名表时返回 Canonical ID；其它情况返回去首尾空白后的值。
    /// 入参是 null/空/纯空白时原样返回。
    /// </returns>
    [return: NotNullIfNotNull(nameof(providerId))]
    public static string? Normalize(string? providerId)
    {
        // Blank input is returned as given, so null stays null and whitespace is not trimmed to
        // empty.
        if (string.IsNullOrWhiteSpace(providerId)) return providerId;
        var trimmed = providerId.Trim();
        return AliasToCanonical.TryGetValue(trimmed, out var canonical) ? canonical : trimmed;
    }

    /// <summary>判断两个 ID 是否指向同一身份（先归一再做不区分大小写的比较）。</summary>
    /// <param name="a">一侧 ID。</param>
    /// <param name="b">另一侧 ID。</param>
    /// <returns>归一后一致返回 <see langword="true"/>。</returns>
    public static bool AreEquivalent(string? a, string? b)
    {
        var aBlank = string.IsNullOrWhiteSpace(a);
        var bBlank = string.IsNullOrWhiteSpace(b);
        // Two blank IDs count as equivalent, but a blank ID never matches a non-blank one.
        if (aBlank || bBlank) return aBlank && bBlank;
        return string.Equals(Normalize(a), Normalize(b), StringComparison.OrdinalIgnoreCase);
    }

    /// <summary>枚举同义写法（含自身），未登记时至少返回自身。</summary>
    /// <param name="providerId">任一写法。</param>
    /// <returns>等价写法序列；输入空返回空序列。</returns>
    public static IReadOnlyList<string> SpellingsOf(string? providerId)
    {
        if (string.IsNullOrWhiteSpace(providerId)) return [];
        var trimmed = providerId.Trim();
        var canonical = Normalize(trimmed);
        // Prepend puts the caller's trimmed text first, and the ordinal Distinct drops only exact
        // duplicates. For example, "Anthropic" normalizes to "claude" and yields "Anthropic",
        // "claude", "anthropic".
        return CanonicalToSpellings.TryGetValue(canonical, out var spellings)
            ? spellings.Prepend(trimmed).Distinct(StringComparer.Ordinal).ToArray()
            : [trimmed];
    }
}
