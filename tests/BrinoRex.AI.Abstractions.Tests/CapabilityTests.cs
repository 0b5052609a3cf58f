/*
 * Checks the static capability helpers: kebab-case naming, mapping a capability descriptor to
 * object member metadata, narrowing platform export targets, and finding the ignore mark through
 * inheritance. The tests use small nested types as inputs for the attribute lookup.
 */
using System.Text.Json.Nodes;
using BrinoRex.AI.Abstractions;
using BrinoRex.AI.Abstractions.Capabilities;

namespace BrinoRex.AI.Abstractions.Tests;

public sealed class CapabilityTests
{
    /// <summary>
    /// A run of capitals stays together until the capital that starts the next word, so
    /// "SetXYZFilter" gives "set-xyz-filter". A trailing run such as "ID" ends the name, and a
    /// digit stays with the word before it. Null and empty pass through as they are.
    /// </summary>
    [Theory]
    [InlineData("GetCustomers", "get-customers")]
    [InlineData("SetXYZFilter", "set-xyz-filter")]
    [InlineData("Page2Items", "page2-items")]
    [InlineData("CustomerID", "customer-id")]
    [InlineData(null, null)]
    [InlineData("", "")]
    public void ToKebabBreaksAtCamelCaseBoundaries(string? name, string? expected) =>
        Assert.Equal(expected, BrinoRexAgentCapabilityNaming.ToKebab(name!));

    /// <summary>
    /// Kind becomes a lowercase string and risk its enum name. Only the State kind comes out
    /// read-only in these cases.
    /// </summary>
    [Theory]
    [InlineData(BrinoRexAgentCapabilityKind.State, "state", true)]
    [InlineData(BrinoRexAgentCapabilityKind.Action, "action", false)]
    public void FromCapabilityMapsKindRiskAndCopiesTheSchema(BrinoRexAgentCapabilityKind kind, string expectedKind, bool expectedReadOnly)
    {
        var schema = new JsonObject { ["type"] = "object" };
        var capability = new BrinoRexAgentCapabilityDescriptor("get-customers", "Lists customers.", kind, schema, "sales",
            BrinoRexToolRiskLevel.High, true, new BrinoRexAgentCapabilityActivation(true, null, typeof(CapabilityTests)));

        var member = BrinoRexAgentObjectMemberMetadata.FromCapability(capability);
        // Changing the caller's schema after mapping must leave the member's schema unchanged, so
        // FromCapability keeps its own copy of the schema.
        schema["type"] = "array";

        Assert.Equal((expectedKind, "High", expectedReadOnly), (member.Kind, member.Risk, member.IsReadOnly));
        Assert.Equal("object", (string?)member.ParametersSchema["type"]);
        Assert.Throws<ArgumentNullException>(() => BrinoRexAgentObjectMemberMetadata.FromCapability(null!));
    }

    /// <summary>
    /// The Apple target survives only for a Read side effect with external assistants allowed.
    /// ExternalSend and HostedModelEgress drop it even when allowed, while Internal and Mcp stay in
    /// every case.
    /// </summary>
    [Theory]
    [InlineData(BrinoRexAgentSideEffect.Read, true, true)]
    [InlineData(BrinoRexAgentSideEffect.Read, false, false)]
    [InlineData(BrinoRexAgentSideEffect.ExternalSend, true, false)]
    [InlineData(BrinoRexAgentSideEffect.HostedModelEgress, true, false)]
    public void EffectiveTargetsDropExternalAssistantsWhenDisallowedOrEgressing(BrinoRexAgentSideEffect sideEffect, bool allowExternal, bool keepsApple)
    {
        const BrinoRexPlatformExportTargets inside = BrinoRexPlatformExportTargets.Internal | BrinoRexPlatformExportTargets.Mcp;
        var export = new BrinoRexAgentPlatformExportMetadata
        {
            Targets = inside | BrinoRexPlatformExportTargets.AppleAppIntents,
            AllowExternalAssistants = allowExternal,
        };

        var targets = export.GetEffectiveTargets(new BrinoRexAgentCapabilitySemantics { SideEffect = sideEffect });

        Assert.Equal(keepsApple ? export.Targets : inside, targets);
    }

    /// <summary>
    /// DerivedFromIgnored has no mark of its own, so its true result shows the lookup follows base
    /// classes.
    /// </summary>
    [Theory]
    [InlineData(typeof(Ignored), true)]
    [InlineData(typeof(DerivedFromIgnored), true)]
    [InlineData(typeof(CapabilityTests), false)]
    public void IsClassIgnoredHonoursInheritedMarks(Type type, bool expected) =>
        Assert.Equal(expected, SxAgentIgnoreAttribute.IsClassIgnored(type));

    [Fact]
    public void IsClassIgnoredRejectsNull() =>
        Assert.Throws<ArgumentNullException>(() => SxAgentIgnoreAttribute.IsClassIgnored(null!));

    [SxAgentIgnore("internal")]
    public class Ignored;

    public sealed class DerivedFromIgnored : Ignored;
}
