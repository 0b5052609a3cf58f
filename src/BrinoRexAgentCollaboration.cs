/*
 * Declares a team coordinator that starts multi-agent runs in four shapes: sequential, parallel,
 * looped on one agent, or supervised. Each shape returns a run handle for following the run. Enums
 * describe the work-item status, the review mode and stage, the kinds of review attempt, and the
 * interventions.
 */
namespace BrinoRex.AI.Abstractions;

using System.Text.Json;
using System.Text.Json.Nodes;
using BrinoRex.AI.Abstractions.Capabilities;

public interface IBrinoRexAgentTeamCoordinator
{
    ValueTask<IBrinoRexAgentRunHandle> RunSequentialAsync(IReadOnlyList<string> agentIds, string task, BrinoRexAgentTeamOptions options = null, CancellationToken ct = default);
    ValueTask<IBrinoRexAgentRunHandle> RunParallelAsync(IReadOnlyList<string> agentIds, string task, BrinoRexAgentTeamOptions options = null, CancellationToken ct = default);
    /// <summary>
    /// Takes a single agent id; acceptOutput gets a string and returns a bool, and maxRounds
    /// defaults to 3.
    /// </summary>
    ValueTask<IBrinoRexAgentRunHandle> RunLoopAsync(string agentId, string task, Func<string, ValueTask<bool>> acceptOutput, int maxRounds = 3, CancellationToken ct = default);
    /// <summary>
    /// The supervisor id is passed apart from the worker list.
    /// </summary>
    ValueTask<IBrinoRexAgentRunHandle> RunSupervisedAsync(string supervisorAgentId, IReadOnlyList<string> workerAgentIds, string task, BrinoRexAgentTeamOptions options = null, CancellationToken ct = default);
}

#region Enums

/// <summary>
/// Pending is value 0, so an unset status is Pending; Open shares its name with an intervention
/// status.
/// </summary>
public enum BrinoRexWorkItemStatus { Pending, Running, AwaitingReview, Accepted, Rejected, Cancelled, Open }

public enum BrinoRexWorkItemReviewMode { HumanOnly, AgentOnly, AgentThenHuman, None }

/// <summary>
/// None is value 0, the default stage.
/// </summary>
public enum BrinoRexWorkItemReviewStage { None, AgentReview, HumanReview }

public enum BrinoRexWorkItemReviewAttemptKind { AgentPrecheck, AgentFinal, HumanFinal }

public enum BrinoRexWorkItemInterventionKind { Clarification, Decision, Review, Permission }

public enum BrinoRexWorkItemInterventionStatus { Open, Resolved, Cancelled }

#endregion
