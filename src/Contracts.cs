namespace BrinoRex.AI.Abstractions;

/// <summary>
/// Host-supplied executor for tool calls.
/// </summary>
public interface IBrinoRexToolDispatcher
{
    ValueTask<BrinoRexToolDispatchResult> DispatchAsync(
        string turnId,
        BrinoRexToolCall call,
        string requestedBy,
        CancellationToken cancellationToken = default);

    /// <summary>
    /// Registry-aware dispatch overload. The default implementation rejects calls for tools
    /// not present on the supplied <see cref="IBrinoRexToolRegistry"/> with a structured
    /// ToolNotFound result, and otherwise falls back to the basic dispatch.
    /// </summary>
    ValueTask<BrinoRexToolDispatchResult> DispatchAsync(
        string turnId,
        BrinoRexToolCall call,
        string requestedBy,
        IBrinoRexToolRegistry toolSurface,
        CancellationToken cancellationToken = default)
    {
        // This check comes first, so a null call throws even when no registry is given.
        ArgumentNullException.ThrowIfNull(call);
        // A null registry skips the lookup and goes straight to the basic dispatch.
        if (toolSurface is not null && toolSurface.Find(call.ToolName) is null)
        {
            // Reject calls to tools outside the run's surface with a structured ToolNotFound,
            // so the engine sees a normal failed result rather than throwing.
            BrinoRexToolResult rejected = new(call.Id, call.ToolName, false)
            {
                Error = $"Tool '{call.ToolName}' is not available on this run's tool surface.",
                ErrorCode = BrinoRexToolErrorCodes.ToolNotFound
            };
            // A started event is emitted before the failure, so this call's start and end stay
            // paired.
            return ValueTask.FromResult(new BrinoRexToolDispatchResult(rejected,
                new BrinoRexAgentEvent[]
                {
                    new BrinoRexAgentToolCallStartedEvent(turnId, call),
                    new BrinoRexAgentToolCallFailedEvent(turnId, call.Id, call.ToolName,
                        new BrinoRexAgentError(rejected.Error!, rejected.ErrorCode))
                }));
        }
        // Tools found on the registry go to the basic overload, which the host must implement.
        return DispatchAsync(turnId, call, requestedBy, cancellationToken);
    }
}

/// <summary>
/// Host-supplied permission broker.
/// </summary>
public interface IBrinoRexPermissionBroker
{
    ValueTask<BrinoRexPermissionDecision> RequestPermissionAsync(
        BrinoRexPermissionRequest request,
        CancellationToken cancellationToken = default);

    /// <summary>
    /// Default implementation forwards to <see cref="RequestPermissionAsync"/>.
    /// </summary>
    ValueTask<BrinoRexPermissionDecision> DecideAsync(
        BrinoRexPermissionRequest request,
        CancellationToken cancellationToken = default)
    {
        // Hosts that implement only RequestPermissionAsync get the same decision from both entry
        // points.
        return RequestPermissionAsync(request, cancellationToken);
    }
}
