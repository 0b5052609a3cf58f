namespace BrinoRex.AI.Abstractions;

using System.Runtime.CompilerServices;
using System.Text.Json;
using System.Text.Json.Nodes;
using System.Text.Json.Serialization;
using BrinoRex.AI.Abstractions.Capabilities;

public delegate ValueTask<BrinoRexToolResult> BrinoRexToolHandler(BrinoRexToolExecutionContext context, CancellationToken cancellationToken);

/// <summary>
/// A tool the model can call. The handler is host code, not data, so it is left out of JSON.
/// </summary>
public sealed record BrinoRexToolDefinition(
    string Name,
    string Description,
    JsonObject ParametersSchema,
    [property: JsonIgnore] BrinoRexToolHandler Handler)
{
    public BrinoRexToolRiskLevel RiskLevel { get; init; }
}

#region Enums

/// <summary>
/// Low is 0, so an unset risk level reads as Low.
/// </summary>
public enum BrinoRexToolRiskLevel
{
    Low,
    Medium,
    High,
    Critical,
    Read,
}

/// <summary>
/// No member is 0, so a default value sets no visibility bit; Model | UserInterface is 3.
/// </summary>
[Flags]
public enum BrinoRexToolVisibility
{
    Model = 1 << 0,
    UserInterface = 1 << 1,
    Internal = 1 << 2,
}

public enum BrinoRexToolPlanningRole
{
    Default,
    WorkflowRecipe,
    General,
}

#endregion
