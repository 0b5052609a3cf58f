namespace BrinoRex.AI.Abstractions.Capabilities;

/// <summary>
/// AI-native object member metadata. This is separate from the service-discovery capability
/// descriptor so the exported member can be classified as state or action without losing risk,
/// parameter, or permission metadata.
/// </summary>
public sealed record BrinoRexAgentObjectMemberMetadata(
    string Name,
    string Kind,
    string Description,
    string Domain,
    string Risk,
    bool RequiresPermission,
    bool IsReadOnly,
    System.Text.Json.Nodes.JsonObject ParametersSchema,
    IReadOnlyList<string>? RequiresCapabilities = null,
    string? PromptRisk = null,
    bool? AttendedOnly = null,
    bool? FakeAvailable = null,
    string? ProviderKind = null,
    IReadOnlyList<object>? CapabilityDiagnostics = null)
{
    /// <summary>
    /// Maps a service-discovery capability onto object-member metadata. Any kind other than State
    /// is reported as "action". FakeAvailable, ProviderKind and CapabilityDiagnostics are left
    /// null.
    /// </summary>
    public static BrinoRexAgentObjectMemberMetadata FromCapability(BrinoRexAgentCapabilityDescriptor descriptor)
    {
        // Throws ArgumentNullException when the descriptor is null.
        ArgumentNullException.ThrowIfNull(descriptor);
        // Risk is stored as the enum member's name. State members are always marked read-only,
        // even when the capability's IsReadOnly is false. The schema is deep-cloned so the two
        // descriptors do not share one mutable node tree; a null schema stays null.
        return new BrinoRexAgentObjectMemberMetadata(
            descriptor.Name,
            descriptor.Kind == BrinoRexAgentCapabilityKind.State ? "state" : "action",
            descriptor.Description,
            descriptor.Domain,
            descriptor.Risk.ToString(),
            descriptor.RequiresPermission,
            descriptor.IsReadOnly || descriptor.Kind == BrinoRexAgentCapabilityKind.State,
            descriptor.ParametersSchema is null
                ? null!
                : (System.Text.Json.Nodes.JsonObject)descriptor.ParametersSchema.DeepClone(),
            descriptor.RequiresCapabilities,
            descriptor.PromptRisk,
            descriptor.AttendedOnly);
    }
}

/// <summary>
/// An immutable record. Callers change settings by building a copy with `with`, so the shared
/// Default cannot be altered.
/// </summary>
public sealed record BrinoRexAgentPermissionSettings
{
    public static BrinoRexAgentPermissionSettings Default { get; } = new();

    /// <summary>
    /// On by default, so writes ask for confirmation unless a caller opts out.
    /// </summary>
    public bool ConfirmWrites { get; init; } = true;

    public BrinoRexAgentSensitiveConfirmLevel SensitiveLevel { get; init; } =
        BrinoRexAgentSensitiveConfirmLevel.HighAndAbove;
}
