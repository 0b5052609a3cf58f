/*
 * A policy decides per tool definition whether a call needs confirmation; a provider supplies
 * permission settings.
 */
namespace BrinoRex.AI.Abstractions.Capabilities;

using System.Text.Json.Nodes;
using BrinoRex.AI.Abstractions;

public interface IBrinoRexAgentPermissionPolicy
{
    bool RequiresConfirmation(BrinoRexToolDefinition definition);
}

public interface IBrinoRexAgentPermissionSettingsProvider
{
    BrinoRexAgentPermissionSettings GetSettings();
}
