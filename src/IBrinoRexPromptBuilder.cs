/*
 * Builds a system prompt string synchronously from a build context.
 */
namespace BrinoRex.AI.Abstractions;

public interface IBrinoRexPromptBuilder
{
    string BuildSystemPrompt(BrinoRexPromptBuildContext context);
}
