/*
 * Serializes a prepared turn and checks that PreparedAt is written as a JSON number of epoch
 * milliseconds, comes back truncated to whole milliseconds, and that its tool definition survives
 * the round trip by name.
 */
using System.Text.Json;
using System.Text.Json.Nodes;
using BrinoRex.AI.Abstractions;

namespace BrinoRex.AI.Abstractions.Tests;

public sealed class PreparedTurnJsonTests
{
    [Fact]
    public void PreparedAtIsWrittenAsEpochMillisecondsAndReadsBack()
    {
        // The extra 789 ticks fall below one millisecond and are lost on the way, which the
        // read-back assertion checks. DateTimeOffset equality compares instants, so the +2 hour
        // offset needs no matching.
        var preparedAt = new DateTimeOffset(2026, 12, 13, 10, 20, 30, 456, TimeSpan.FromHours(2)).AddTicks(789);
        var tool = new BrinoRexToolDefinition("echo", "Echoes text.", new JsonObject(),
            (context, _) => ValueTask.FromResult(new BrinoRexToolResult(context.Call.Id, context.Call.ToolName, true)));
        var input = new BrinoRexAgentTurnInput("session", new BrinoRexAgentMessage(BrinoRexAgentRole.User, "hi"));
        var turn = new BrinoRexPreparedAgentTurn("turn", input, "prompt", [input.UserMessage], [tool]) { PreparedAt = preparedAt };

        var json = JsonSerializer.Serialize(turn);
        var back = JsonSerializer.Deserialize<BrinoRexPreparedAgentTurn>(json)!;

        Assert.Equal(preparedAt.ToUnixTimeMilliseconds(), JsonNode.Parse(json)!["PreparedAt"]!.GetValue<long>());
        Assert.Equal(preparedAt.AddTicks(-789), back.PreparedAt);
        Assert.Equal("echo", Assert.Single(back.Tools).Name);
    }
}
