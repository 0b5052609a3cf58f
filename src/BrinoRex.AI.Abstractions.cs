/*
 * Declares the contracts for AI profiles, workflows and platform availability. A profile store
 * keeps profile definitions, per-profile settings and the default profile id. A workflow catalog
 * lists workflow definitions, and a resolver turns a workflow id plus optional workflow settings
 * into a resolved profile. An availability provider reports one status per capability id.
 */
namespace BrinoRex.AI.Abstractions;

using System.Runtime.CompilerServices;
using System.Runtime.ExceptionServices;
using System.Text.Json;

/// <summary>Stores AI profile definitions and application default settings.</summary>
public interface INextUIAIProfileStore
{
    IReadOnlyList<NextUIAIProfileDefinition> GetProfiles();
    NextUIAIProfileDefinition FindProfile(string profileId);
    string GetDefaultProfileId();
    void SetDefaultProfileId(string profileId);
    NextUIAIProfileSettings GetSettings(string profileId);
    /// <summary>
    /// No profile id is passed here, so each call targets exactly one profile.
    /// </summary>
    void SetSettings(NextUIAIProfileSettings settings);
}

/// <summary>Returns all known AI workflow definitions.</summary>
public interface INextUIAIWorkflowCatalog
{
    IReadOnlyList<NextUIAIWorkflowDefinition> GetWorkflows();
    NextUIAIWorkflowDefinition FindWorkflow(string workflowId);
}

/// <summary>Resolves the workflow profile, execution mode, params and permissions.</summary>
public interface INextUIAIWorkflowProfileResolver
{
    /// <summary>
    /// settings defaults to null, so a caller can resolve from the workflow id alone.
    /// </summary>
    NextUIAIResolvedProfile Resolve(string workflowId, NextUIAIWorkflowSettings settings = null);
}

/// <summary>Platform-specific AI capability availability provider.</summary>
public interface IBrinoRexPlatformAIAvailabilityProvider
{
    /// <summary>
    /// A list is returned so that each capability id carries its own status.
    /// </summary>
    ValueTask<IReadOnlyList<BrinoRexPlatformAICapabilityStatus>> GetStatusesAsync(CancellationToken cancellationToken = default);
}

public sealed record BrinoRexPlatformAICapabilityStatus(string CapabilityId, BrinoRexPlatformAIStatus Status);

/// <summary>
/// Available is value 0, so a default or unset status reads as Available, not as any of the
/// unavailable cases.
/// </summary>
public enum BrinoRexPlatformAIStatus
{
    Available,
    UnavailableUnsupportedOS,
    UnavailableUnsupportedHardware,
    UnavailableRegion,
    UnavailableUserDisabled,
    UnavailableMissingEntitlement,
    UnavailableModelNotDownloaded,
    UnavailablePreviewAccessRequired,
    UnavailableProviderNotConfigured,
    /// <summary>
    /// Degraded is the only member besides Available without the Unavailable prefix.
    /// </summary>
    Degraded,
}
