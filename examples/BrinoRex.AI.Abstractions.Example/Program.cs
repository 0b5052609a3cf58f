/*
 * Runs each command-line argument as one tool call and prints how it turned out. ToolRegistry
 * holds two tool definitions keyed by name. ToolDispatcher looks a name up in that registry and
 * awaits the definition's handler. The loop builds a call per argument and passes it to the
 * four-argument DispatchAsync with the same registry as the surface. It then prints the result's
 * summary or error and the kinds of any events.
 */
using System.Globalization;
using System.Text.Json.Nodes;
using BrinoRex.AI.Abstractions;

// Each argument is one tool call: a tool name, optionally followed by ':' and a JSON object of arguments.
var registry = new ToolRegistry();
IBrinoRexToolDispatcher dispatcher = new ToolDispatcher(registry);
// With no arguments, two default calls run: an echo of "hello", and "missing", which the registry
// does not hold, so both the success and the rejection paths are shown.
string[] calls = args.Length > 0 ? args : ["echo:{\"text\":\"hello\"}", "missing"];

for (var i = 0; i < calls.Length; i++)
{
    // Splitting at the first ':' only keeps colons inside the JSON, so "echo:{\"text\":\"a:b\"}"
    // gives the name "echo" and the object {"text":"a:b"}. A bare name yields one part and null
    // Arguments; the JSON text must parse as an object.
    var parts = calls[i].Split(':', 2);
    // Call ids are 1-based, so the second argument becomes "call-2".
    var call = new BrinoRexToolCall($"call-{i + 1}", parts[0])
    {
        Arguments = parts.Length > 1 ? JsonNode.Parse(parts[1])?.AsObject() : null,
    };

    // The library's registry-aware dispatch rejects tools that the registry does not hold.
    var dispatched = await dispatcher.DispatchAsync("turn-1", call, "example", registry);
    var result = dispatched.Result;
    // A success shows the tool's Summary, which may be empty; a failure shows "code: message".
    var outcome = result.Succeeded ? result.Summary : $"{result.ErrorCode}: {result.Error}";
    // ToolDispatcher's own result carries an empty event list, so any kinds printed are added
    // outside it.
    Console.WriteLine($"{call.ToolName}: Succeeded={result.Succeeded} {outcome} events=[{string.Join(", ", dispatched.Events.Select(e => e.Kind))}]");
}

/// <summary>The host's tools: echo and add.</summary>
sealed class ToolRegistry : IBrinoRexToolRegistry
{
    /// <summary>
    /// Keys use the default case-sensitive comparer, so "Echo" is not found. Both tools declare an
    /// empty JsonObject schema, and echo's summary is null when "text" is absent.
    /// </summary>
    private readonly Dictionary<string, BrinoRexToolDefinition> tools = new()
    {
        ["echo"] = new("echo", "Returns its text argument.", new JsonObject(), (context, _) =>
            ValueTask.FromResult(new BrinoRexToolResult(context.Call.Id, context.Call.ToolName, true)
            {
                Summary = (string?)context.Call.Arguments?["text"],
            })),
        ["add"] = new("add", "Adds the numbers a and b.", new JsonObject(), (context, _) =>
        {
            var a = context.Call.Arguments?["a"];
            var b = context.Call.Arguments?["b"];
            // A missing "a" or "b", or one given as JSON null, gives an ExecutionFailed result
            // instead of a sum; otherwise a=1.5 and b=2 give "3.5", formatted with the invariant
            // culture so the decimal point does not depend on the machine's locale.
            return ValueTask.FromResult(a is null || b is null
                ? new BrinoRexToolResult(context.Call.Id, context.Call.ToolName, false)
                {
                    ErrorCode = BrinoRexToolErrorCodes.ExecutionFailed,
                    Error = "Both a and b are required.",
                }
                : new BrinoRexToolResult(context.Call.Id, context.Call.ToolName, true)
                {
                    Summary = ((double)a + (double)b).ToString(CultureInfo.InvariantCulture),
                });
        }),
    };

    /// <summary>
    /// The input is ignored, and each call returns a new list of every definition held.
    /// </summary>
    public IReadOnlyList<BrinoRexToolDefinition> GetTools(BrinoRexAgentTurnInput input) => [.. tools.Values];

    /// <summary>
    /// For a name that is not held, this returns null despite the non-null return type.
    /// </summary>
    public BrinoRexToolDefinition Find(string toolName) => tools.GetValueOrDefault(toolName)!;
}

/// <summary>The host's basic dispatch: runs the found definition's handler.</summary>
sealed class ToolDispatcher(IBrinoRexToolRegistry registry) : IBrinoRexToolDispatcher
{
    /// <summary>
    /// Runs no surface or permission check of its own: it builds an execution context from the call
    /// and the found definition, awaits the handler with the token, and wraps the result with no
    /// events.
    /// </summary>
    public async ValueTask<BrinoRexToolDispatchResult> DispatchAsync(
        string turnId,
        BrinoRexToolCall call,
        string requestedBy,
        CancellationToken cancellationToken = default)
    {
        var definition = registry.Find(call.ToolName);
        return new(await definition.Handler(new BrinoRexToolExecutionContext(call, definition), cancellationToken), []);
    }
}
