/*
 * Checks the static model-failure classifier, the provider-id alias helpers, and interface default
 * members of the health registry and model router. The class plays both interfaces: it implements
 * the abstract members with small fakes, and the defaults are reached through the Health and
 * Router properties. The successes list records each two-argument ReportSuccess call, so a test
 * can see what a default member forwarded.
 */
using BrinoRex.AI.Abstractions;

namespace BrinoRex.AI.Abstractions.Tests;

public sealed class ModelRoutingTests : IBrinoRexProviderHealthRegistry, IBrinoRexModelRouter
{
    private readonly List<string> successes = [];

    private IBrinoRexProviderHealthRegistry Health => this;

    private IBrinoRexModelRouter Router => this;

    /// <summary>
    /// Matching ignores case, so a capitalised overflow phrase still counts. Null, empty or
    /// unrelated text, such as a rate-limit message, falls back to ProviderError.
    /// </summary>
    [Theory]
    [InlineData("Maximum Context exceeded", BrinoRexModelFailureKind.ContextWindowExceeded)]
    [InlineData(null, BrinoRexModelFailureKind.ProviderError)]
    [InlineData("", BrinoRexModelFailureKind.ProviderError)]
    [InlineData("rate limit reached", BrinoRexModelFailureKind.ProviderError)]
    public void ClassifyFindsOverflowPhrasesInAnyCase(string? text, BrinoRexModelFailureKind expected) =>
        Assert.Equal(expected, BrinoRexModelFailureClassification.Classify(text));

    /// <summary>
    /// "bad request" alone is not an overflow phrase, so the ContextWindowExceeded result must come
    /// from the details argument.
    /// </summary>
    [Fact]
    public void ClassifyWithDetailsCountsAPhraseOnlyInTheDetails() =>
        Assert.Equal(BrinoRexModelFailureKind.ContextWindowExceeded,
            BrinoRexModelFailureClassification.Classify("bad request", "prompt exceeds n_ctx"));

    /// <summary>
    /// Known aliases map to their canonical id after trimming, in any case. Unknown ids are only
    /// trimmed, null stays null, and a whitespace-only id comes back unchanged rather than trimmed
    /// to empty.
    /// </summary>
    [Theory]
    [InlineData(" Anthropic ", "claude")]
    [InlineData(" acme ", "acme")]
    [InlineData(null, null)]
    [InlineData("  ", "  ")]
    public void NormalizeMapsAliasesAndTrims(string? providerId, string? expected) =>
        Assert.Equal(expected, NextUIAIProviderIdAliases.Normalize(providerId));

    /// <summary>
    /// An alias and its canonical id match across case. Empty and a space count as equivalent, but
    /// a blank id never matches a real one.
    /// </summary>
    [Theory]
    [InlineData("anthropic", "CLAUDE", true)]
    [InlineData("", " ", true)]
    [InlineData(" ", "claude", false)]
    public void AreEquivalentComparesNormalizedIds(string a, string b, bool expected) =>
        Assert.Equal(expected, NextUIAIProviderIdAliases.AreEquivalent(a, b));

    /// <summary>
    /// The caller's spelling comes first, then the canonical id, then the lowercase alias. An
    /// unknown id yields only itself, and a blank id yields nothing.
    /// </summary>
    [Theory]
    [InlineData("Anthropic", new[] { "Anthropic", "claude", "anthropic" })]
    [InlineData("acme", new[] { "acme" })]
    [InlineData(" ", new string[0])]
    public void SpellingsOfListsTheCallersSpellingFirst(string providerId, string[] expected) =>
        Assert.Equal(expected, NextUIAIProviderIdAliases.SpellingsOf(providerId));

    /// <summary>
    /// The default snapshot takes IsCoolingDown from the abstract member, which here is true only
    /// for a null model. It reports a null model as "" and leaves latency null, and the default
    /// listing is empty.
    /// </summary>
    [Fact]
    public void DefaultHealthSnapshotReadsTheAbstractMembers()
    {
        var snapshot = Health.GetSnapshot("claude", null);

        Assert.Equal(("claude", "", true, null), (snapshot.ProviderId, snapshot.ModelId, snapshot.IsCoolingDown, snapshot.ObservedLatency));
        Assert.Empty(Health.ListSnapshots());
    }

    /// <summary>
    /// Both latency overloads must drop the latency and call the two-argument forms, which leave
    /// the strings asserted below.
    /// </summary>
    [Fact]
    public void ReportSuccessWithLatencyForwardsToTheTwoArgumentForm()
    {
        Health.ReportSuccess("claude", "opus", TimeSpan.FromSeconds(1));
        Router.ReportSuccess(new BrinoRexModelCandidate("acme", "m1", new BrinoRexModelDescriptor("m1", "M1")), "s1", TimeSpan.FromSeconds(2));

        Assert.Equal(["claude/opus", "acme/m1@s1"], successes);
    }

    /// <summary>
    /// Returning true only for a null model lets the snapshot test tell that its value came from
    /// this member.
    /// </summary>
    bool IBrinoRexProviderHealthRegistry.IsCoolingDown(string providerId, string? modelId) => modelId is null;
    void IBrinoRexProviderHealthRegistry.ReportFailure(string providerId, string? modelId, BrinoRexModelFailureKind kind) => throw new NotSupportedException();
    void IBrinoRexProviderHealthRegistry.ReportSuccess(string providerId, string? modelId) => successes.Add($"{providerId}/{modelId}");
    ValueTask<BrinoRexModelRouteDecision> IBrinoRexModelRouter.RouteAsync(BrinoRexModelRouteRequest request, CancellationToken ct) => throw new NotSupportedException();
    ValueTask<BrinoRexModelCandidate> IBrinoRexModelRouter.ReportFailureAsync(BrinoRexModelCandidate failed, BrinoRexModelFailureKind kind, BrinoRexModelRouteRequest request, CancellationToken ct) => throw new NotSupportedException();
    void IBrinoRexModelRouter.ReportSuccess(BrinoRexModelCandidate candidate, string? sessionId) => successes.Add($"{candidate.ProviderId}/{candidate.ModelId}@{sessionId}");
}
