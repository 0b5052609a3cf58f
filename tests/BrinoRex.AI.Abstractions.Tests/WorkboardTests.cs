/*
 * Plays a workboard store that only appends saved items to a list. The tests check the default
 * TrySaveAsync, the derived HasOpenIntervention and IsExternal flags, and a JSON round trip.
 * Loading returns the list itself, and querying throws.
 */
using System.Text.Json;
using BrinoRex.AI.Abstractions;

namespace BrinoRex.AI.Abstractions.Tests;

public sealed class WorkboardTests : IBrinoRexAgentWorkboardStore
{
    private readonly List<BrinoRexAgentWorkItem> saved = [];

    /// <summary>
    /// Interventions get ids "i0", "i1" and so on in argument order, all with the same prompt.
    /// </summary>
    private static BrinoRexAgentWorkItem Item(string agentId, params BrinoRexWorkItemInterventionStatus[] interventions) => new()
    {
        WorkItemId = "w1",
        AgentId = agentId,
        Instructions = "Summarize the report.",
        Interventions = interventions.Select((status, i) => new BrinoRexWorkItemIntervention { InterventionId = $"i{i}", Prompt = "Which one?", Status = status }).ToArray(),
    };

    [Fact]
    public async Task DefaultTrySaveSavesEvenWhenTheExpectationIsStale()
    {
        // UpdatedAt two days past the epoch does not match the expected epoch time. The default
        // save must still store this same instance through SaveAsync and report success.
        var item = Item("coder") with { UpdatedAt = DateTimeOffset.UnixEpoch.AddDays(2) };

        var ok = await ((IBrinoRexAgentWorkboardStore)this).TrySaveAsync(item, DateTimeOffset.UnixEpoch);

        Assert.True(ok);
        Assert.Same(item, Assert.Single(saved));
    }

    /// <summary>
    /// With no interventions the flag is false, and with only Resolved and Cancelled ones it stays
    /// false; one Open intervention is enough for true.
    /// </summary>
    [Theory]
    [InlineData(false)]
    [InlineData(false, BrinoRexWorkItemInterventionStatus.Resolved, BrinoRexWorkItemInterventionStatus.Cancelled)]
    [InlineData(true, BrinoRexWorkItemInterventionStatus.Resolved, BrinoRexWorkItemInterventionStatus.Open)]
    public void HasOpenInterventionSeesOnlyOpenOnes(bool expected, params BrinoRexWorkItemInterventionStatus[] interventions) =>
        Assert.Equal(expected, Item("coder", interventions).HasOpenIntervention);

    /// <summary>
    /// The "external:" prefix must match case-sensitively, so "External:bob" is not external.
    /// </summary>
    [Theory]
    [InlineData("external:alice", true)]
    [InlineData("External:bob", false)]
    [InlineData("coder", false)]
    public void IsExternalMatchesThePrefixExactly(string agentId, bool expected) =>
        Assert.Equal(expected, Item(agentId).IsExternal);

    /// <summary>
    /// The derived flags must stay out of the JSON, yet IsExternal is true again after reading, so
    /// it is recomputed from AgentId. Status, never set by Item, comes back as Open.
    /// </summary>
    [Fact]
    public void WorkItemRoundTripsWithoutDerivedFlags()
    {
        var json = JsonSerializer.Serialize(Item("external:alice", BrinoRexWorkItemInterventionStatus.Open));
        var back = JsonSerializer.Deserialize<BrinoRexAgentWorkItem>(json)!;

        Assert.DoesNotContain(nameof(BrinoRexAgentWorkItem.HasOpenIntervention), json);
        Assert.DoesNotContain(nameof(BrinoRexAgentWorkItem.IsExternal), json);
        Assert.Equal(("w1", BrinoRexWorkItemStatus.Open, "i0", true), (back.WorkItemId, back.Status, Assert.Single(back.Interventions).InterventionId, back.IsExternal));
    }

    /// <summary>
    /// Returns the live saved list, so later saves show up in the result.
    /// </summary>
    ValueTask<IReadOnlyList<BrinoRexAgentWorkItem>> IBrinoRexAgentWorkboardStore.LoadAsync(CancellationToken ct) => ValueTask.FromResult<IReadOnlyList<BrinoRexAgentWorkItem>>(saved);
    ValueTask IBrinoRexAgentWorkboardStore.SaveAsync(BrinoRexAgentWorkItem item, CancellationToken ct)
    {
        saved.Add(item);
        return ValueTask.CompletedTask;
    }
    ValueTask<IReadOnlyList<BrinoRexAgentWorkItem>> IBrinoRexAgentWorkboardStore.QueryAsync(BrinoRexWorkItemQuery query, CancellationToken ct) => throw new NotSupportedException();
}
