using System;
using System.Collections.Generic;
using System.Text.Json.Serialization;

namespace BrinoRex.AI.Abstractions;

/// <summary>
/// A simple, external-operator-friendly work item: one round of work for one agent — assign,
/// let the agent work (and call further sub-agents if needed), then take the output back.
/// This is a deliberately thin convenience layer; the rich task-graph orchestration remains
/// available underneath for clients that need it. Expected output is free-form text only in
/// this version (file/structured/bytes types are a follow-on).
/// </summary>
public sealed record BrinoRexAgentWorkItem
{
    /// <summary>
    /// Listing/dispatch convention: an item whose AgentId starts with this prefix is a HUMAN
    /// seat (e.g. "external:alice") rather than an agent definition. Agent items live on the
    /// shared listing; human items are matched by exact ID, never by prefix.
    /// </summary>
    /// <remarks>
    /// INTERIM marker — until a real participant model lands, observers recognise
    /// a human seat PURELY by this string. Client code should branch on <see cref="IsExternal"/>
    /// or <see cref="ExternalAgentIdPrefix"/> rather than hard-coding ':'-comparisons, so the
    /// eventual replacement (a dedicated participant-kind field) is a one-place change.
    /// </remarks>
    public const string ExternalAgentIdPrefix = "external:";

    /// <summary>
    /// Identifies the item for compare-and-set saves and lookups; the shown code never generates
    /// it, so the creator supplies it.
    /// </summary>
    public required string WorkItemId { get; init; }
    /// <summary>
    /// Also decides IsExternal: an ordinal, case-sensitive "external:" prefix marks a human seat,
    /// so "External:bob" counts as an agent.
    /// </summary>
    public required string AgentId { get; init; }
    public required string Instructions { get; init; }

    /// <summary>What the operator expects back; empty means "no specific shape".</summary>
    public string ExpectedOutput { get; init; } = "";

    /// <summary>
    /// New items start Open unless the creator sets a status.
    /// </summary>
    public BrinoRexWorkItemStatus Status { get; init; } = BrinoRexWorkItemStatus.Open;

    // --- assignments (in order; one entry per (re)assignment) --------------------------------
    public IReadOnlyList<string> RunIds { get; init; } = [];

    /// <summary>The latest (or final accepted) output; null until the agent returns one.</summary>
    public string? Output { get; init; }
    /// <summary>
    /// Holds the Reviewer's note; a new note also moves UpdatedAt, per its remarks.
    /// </summary>
    public string? ReviewNote { get; init; }
    /// <summary>
    /// Has no initializer, so an item built without it carries default(DateTimeOffset) rather than
    /// the current time.
    /// </summary>
    public DateTimeOffset CreatedAt { get; init; }

    // --- Present Work fields (additive; null/defaults for plain assignments) -----------------

    /// <summary>The delegating agent's run (how a Present Work item finds its parent).</summary>
    public string? ParentRunId { get; init; }

    /// <summary>
    /// Stable identity of the human who initiated this work (browser tab/window or Slack
    /// user id). Null means an operator/system-initiated completion event.
    /// </summary>
    public string? InitiatorId { get; init; }

    /// <summary>Optional display name of the initiator, for cards and audit lines.</summary>
    public string? InitiatorName { get; init; }

    /// <summary>Creator-Solver-Reviewer position; null for non-Present-Work items.</summary>
    public BrinoRexWorkItemReviewStage? ReviewStage { get; init; }

    /// <summary>Solver attempts not yet reviewed by the Reviewer (0..3).</summary>
    public int ReworkRound { get; init; }

    /// <summary>Immutable judging ceiling for this item's review lifecycle.</summary>
    public BrinoRexWorkItemAcceptancePolicy? AcceptancePolicy { get; init; }

    /// <summary>Solver attempts under review, oldest first (at most 3).</summary>
    public IReadOnlyList<BrinoRexWorkItemReviewAttempt> Attempts { get; init; } = [];
    /// <summary>Human input recorded on this item until a pollable client-input mechanism exists.</summary>
    public IReadOnlyList<BrinoRexWorkItemIntervention> Interventions { get; init; } = [];

    /// <summary>
    /// The current Solver driver's exclusive execution lease. Review/state mutation uses it via
    /// composite compare-and-set; expiry permits consent-preserving takeover.
    /// </summary>
    public BrinoRexWorkItemClaim? Claim { get; init; }

    /// <summary>When the item's MUTABLE STATE last changed: terminal state (accepted/abandoned),
    /// a new Reviewer note, client input, a claim boundary, or (re)assignment. Null for legacy
    /// rows the store could not date.</summary>
    /// <remarks>
    /// This is NOT a user-interaction record — there is deliberately no last-viewed/opened
    /// concept. An Open/InProgress development item's timestamp only moves when it is
    /// (re)assigned; a Solver saving output, a Reviewer leaving a note, or accepting/abandoning
    /// does move it. Terminal items keep their completion time through ordinary saves.
    /// Presentation code that renders waiting durations must honour that limitation.
    /// </remarks>
    public DateTimeOffset? UpdatedAt { get; init; }

    // --- Consent handling (derived; informational for clients) -------------------------------

    /// <summary>True while an optional client-input intervention remains open.</summary>
    [JsonIgnore]
    public bool HasOpenIntervention
    {
        get
        {
            // Linear scan; an empty Interventions list yields false, and a null list set through
            // init would throw here.
            foreach (var intervention in Interventions)
            {
                // Only Open counts; any other status is treated as settled for consent purposes.
                if (intervention.Status == BrinoRexWorkItemInterventionStatus.Open)
                {
                    // First open entry is enough, so duplicates or ordering do not change the
                    // result.
                    return true;
                }
            }

            return false;
        }
    }

    /// <summary>True for work assigned to a human seat (see <see cref="ExternalAgentIdPrefix"/>).</summary>
    [JsonIgnore]
    public bool IsExternal => AgentId.StartsWith(ExternalAgentIdPrefix, StringComparison.Ordinal);
}

/// <summary>Input for assigning a work item to an agent.</summary>
public sealed record BrinoRexWorkItemAssignment
{
    public required string AgentId { get; init; }
    public required string Instructions { get; init; }
    /// <summary>
    /// Has no initializer, so unless set it is null, unlike the work item's empty-string default;
    /// copying it across may need a null check.
    /// </summary>
    public string ExpectedOutput { get; init; }

    /// <summary>
    /// Mirrors the Present Work fields on the item; all stay null for a plain assignment.
    /// </summary>
    public string? ParentRunId { get; init; }
    public string? InitiatorId { get; init; }
    public string? InitiatorName { get; init; }
    /// <summary>Explicit append-time validation of an immutable judging ceiling.</summary>
    public BrinoRexWorkItemAcceptancePolicy? AcceptancePolicy { get; init; }
}

/// <summary>Queries over the work board.</summary>
public sealed record BrinoRexWorkItemQuery
{
    /// <summary>
    /// Each null filter means no constraint on that field.
    /// </summary>
    public BrinoRexWorkItemStatus? Status { get; init; }
    public string? AssigneeAgentId { get; init; }
    public string? InitiatorId { get; init; }
    /// <summary>
    /// Null means no cap; the shown code gives no meaning to zero or negative values.
    /// </summary>
    public int? Limit { get; init; }
}
