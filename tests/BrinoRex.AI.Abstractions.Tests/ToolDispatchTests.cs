/*
 * Checks the registry-aware DispatchAsync overload, which the class reaches through the interface
 * without implementing it. The class plays three roles. As the basic dispatcher it runs either of
 * its two tools, while as a registry it exposes only "echo", so "secret" is reachable only when no
 * surface is passed. As a permission broker it denies every request. The handled list records each
 * handler that actually ran.
 */
using System.Text.Json.Nodes;
using BrinoRex.AI.Abstractions;

namespace BrinoRex.AI.Abstractions.Tests;

/// <summary>Plays the host: its basic dispatch knows every tool, while as a registry it is the run's narrower surface.</summary>
public sealed class ToolDispatchTests : IBrinoRexToolDispatcher, IBrinoRexToolRegistry, IBrinoRexPermissionBroker
{
    private readonly Dictionary<string, BrinoRexToolDefinition> tools = [];
    private readonly List<string> handled = [];

    public ToolDispatchTests()
    {
        foreach (var name in new[] { "echo", "secret" })
        {
            // foreach gives each iteration its own name variable, so each handler's summary names
            // its own tool, such as "ran secret".
            tools[name] = new(name, name, new JsonObject(), (context, _) =>
            {
                handled.Add(context.Definition.Name);
                return ValueTask.FromResult(new BrinoRexToolResult(context.Call.Id, context.Call.ToolName, true) { Summary = "ran " + name });
            });
        }
    }

    /// <summary>
    /// The members are explicit implementations, so dispatch goes through the interface type.
    /// </summary>
    private IBrinoRexToolDispatcher Dispatcher => this;

    [Fact]
    public async Task ToolOnTheSurfaceRunsItsHandler()
    {
        // echo is on the surface, so the call goes on to the basic dispatch and its handler runs
        // exactly once.
        var dispatched = await Dispatcher.DispatchAsync("t1", new BrinoRexToolCall("c1", "echo"), "agent", this);

        Assert.Equal("ran echo", dispatched.Result.Summary);
        Assert.Equal(["echo"], handled);
    }

    [Fact]
    public async Task ToolOffTheSurfaceIsRejectedWithPairedEvents()
    {
        // secret is held by the basic dispatch but missing from the surface. The expected result
        // is ToolNotFound with a started and a failed event paired by call id "c2", and no handler
        // run.
        var dispatched = await Dispatcher.DispatchAsync("t1", new BrinoRexToolCall("c2", "secret"), "agent", this);

        Assert.False(dispatched.Result.Succeeded);
        Assert.Equal(BrinoRexToolErrorCodes.ToolNotFound, dispatched.Result.ErrorCode);
        Assert.Collection(dispatched.Events,
            started => Assert.Equal("c2", Assert.IsType<BrinoRexAgentToolCallStartedEvent>(started).Call.Id),
            failed => Assert.Equal(("c2", BrinoRexAgentEventKind.ToolCallFailed), (Assert.IsType<BrinoRexAgentToolCallFailedEvent>(failed).ToolCallId, failed.Kind)));
        Assert.Empty(handled);
    }

    [Fact]
    public async Task NullSurfaceGoesStraightToTheBasicDispatch()
    {
        // A null surface skips the surface check, so even secret reaches its handler.
        var dispatched = await Dispatcher.DispatchAsync("t1", new BrinoRexToolCall("c3", "secret"), "agent", null!);

        Assert.True(dispatched.Result.Succeeded);
        Assert.Equal(["secret"], handled);
    }

    /// <summary>
    /// A null call throws ArgumentNullException.
    /// </summary>
    [Fact]
    public async Task NullCallThrows() =>
        await Assert.ThrowsAsync<ArgumentNullException>(() => Dispatcher.DispatchAsync("t1", null!, "agent", null!).AsTask());

    [Fact]
    public async Task DecideReturnsTheRequestedDecision()
    {
        var request = new BrinoRexPermissionRequest("p1", "Delete", "Deletes a file.", BrinoRexToolRiskLevel.High, "secret");

        // DecideAsync is reached only through the interface and must return the decision from
        // RequestPermissionAsync, carrying its id and reason.
        var decision = await ((IBrinoRexPermissionBroker)this).DecideAsync(request);
        var allowed = BrinoRexPermissionDecision.Allow("p2");

        Assert.Equal(("p1", "too risky", false), (decision.RequestId, decision.Reason, decision.IsAllowed));
        Assert.Equal(("p2", true), (allowed.RequestId, allowed.IsAllowed));
    }

    /// <summary>
    /// Approved with changes still counts as allowed; only Denied does not.
    /// </summary>
    [Theory]
    [InlineData(BrinoRexPermissionVerdict.Approved, true)]
    [InlineData(BrinoRexPermissionVerdict.ApprovedWithChanges, true)]
    [InlineData(BrinoRexPermissionVerdict.Denied, false)]
    public void IsAllowedForEveryVerdictButDenied(BrinoRexPermissionVerdict verdict, bool expected) =>
        Assert.Equal(expected, new BrinoRexPermissionDecision(verdict).IsAllowed);

    /// <summary>
    /// PermissionDenied is true only for that exact error code; another code or null gives false.
    /// </summary>
    [Theory]
    [InlineData(BrinoRexToolErrorCodes.PermissionDenied, true)]
    [InlineData(BrinoRexToolErrorCodes.ToolNotFound, false)]
    [InlineData(null, false)]
    public void PermissionDeniedHoldsOnlyForItsErrorCode(string? errorCode, bool expected) =>
        Assert.Equal(expected, new BrinoRexToolDispatchResult(new BrinoRexToolResult("c", "t", false) { ErrorCode = errorCode }, []).PermissionDenied);

    /// <summary>
    /// Unknown names throw KeyNotFoundException from the dictionary indexer; no events are added.
    /// </summary>
    async ValueTask<BrinoRexToolDispatchResult> IBrinoRexToolDispatcher.DispatchAsync(string turnId, BrinoRexToolCall call, string requestedBy, CancellationToken cancellationToken)
    {
        var definition = tools[call.ToolName];
        return new(await definition.Handler(new BrinoRexToolExecutionContext(call, definition), cancellationToken), []);
    }

    /// <summary>
    /// The input is ignored: the surface is always echo alone.
    /// </summary>
    IReadOnlyList<BrinoRexToolDefinition> IBrinoRexToolRegistry.GetTools(BrinoRexAgentTurnInput input) => [tools["echo"]];
    /// <summary>
    /// Any other name gives null, and this is how secret is kept off the surface.
    /// </summary>
    BrinoRexToolDefinition IBrinoRexToolRegistry.Find(string toolName) => toolName == "echo" ? tools["echo"] : null!;

    /// <summary>
    /// Every request is denied with the reason "too risky", under the request's own id.
    /// </summary>
    ValueTask<BrinoRexPermissionDecision> IBrinoRexPermissionBroker.RequestPermissionAsync(BrinoRexPermissionRequest request, CancellationToken cancellationToken) =>
        ValueTask.FromResult(BrinoRexPermissionDecision.Deny(request.Id, "too risky"));
}
