using System;
using System.Collections.Generic;

namespace BrinoRex.AI.Abstractions;

/// <summary>
/// The complete outcome of one tool-call turn: the tool result plus any
/// events emitted while servicing it.
/// </summary>
public sealed record BrinoRexToolDispatchResult(
    BrinoRexToolResult Result,
    IReadOnlyList<BrinoRexAgentEvent> Events)
{
    /// <summary>
    /// True when the result carries the <c>PermissionDenied</c> error code.
    /// </summary>
    public bool PermissionDenied =>
        string.Equals(Result.ErrorCode, BrinoRexToolErrorCodes.PermissionDenied, StringComparison.Ordinal);
}
