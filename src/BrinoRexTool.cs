namespace BrinoRex.AI.Abstractions;

using System.Runtime.CompilerServices;
using System.Text.Json;
using System.Text.Json.Nodes;
using BrinoRex.AI.Abstractions.Capabilities;

public delegate ValueTask<BrinoRexToolResult> BrinoRexToolHandler(BrinoRexToolExecutionContext context, CancellationToken cancellationToken);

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
}

#endregion
