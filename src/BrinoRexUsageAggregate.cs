using System;

namespace BrinoRex.AI.Abstractions;

/// <summary>
/// Filters for a usage read. Null members are wildcards. A set
/// <see cref="Day"/> selects a single day.
/// </summary>
public sealed record BrinoRexUsageQuery
{
    /// <summary>
    /// Null matches every app; a set value narrows the read to that app.
    /// </summary>
    public string? AppId { get; init; }
    public string? AgentId { get; init; }
    public string? ProviderId { get; init; }
    public DateOnly? Day { get; init; }
}

/// <summary>
/// One usage bucket: token counts, cost and run count for an app, agent,
/// provider and day, plus an opaque storage <see cref="Key"/>.
/// </summary>
public sealed record BrinoRexUsageAggregate
{
    /// <summary>Opaque per-bucket storage handle.</summary>
    public required string Key { get; init; }

    /// <summary>
    /// AppId is required, while agent and provider may be null for usage not tied to one.
    /// </summary>
    public required string AppId { get; init; }
    public string? AgentId { get; init; }

    /// <summary>Provider identifier.</summary>
    public string? ProviderId { get; init; }

    /// <summary>Day bucket of this slice.</summary>
    public DateOnly Day { get; init; }

    /// <summary>
    /// Token counts are long, so totals summed over many runs in one day do not overflow an int.
    /// </summary>
    public long InputTokens { get; init; }
    public long OutputTokens { get; init; }

    /// <summary>Cost in US dollars, null when unknown.</summary>
    public decimal? CostUsd { get; init; }

    /// <summary>Number of runs aggregated into this bucket.</summary>
    public int Runs { get; init; }
}
