/*
 * Flags enum of profile capabilities, one bit each with None = 0, so a profile or workflow can
 * hold several; Chat | Translation is 3.
 */
namespace BrinoRex.AI.Abstractions;

using System.Text.Json.Nodes;

#region Enums

[Flags]
public enum NextUIAIProfileCapability
{
    None = 0,
    Chat = 1 << 0,
    Translation = 1 << 1,
    Summarization = 1 << 2,
    Dictionary = 1 << 3,
    CodeReview = 1 << 4,
    CodeEdit = 1 << 5,
    FileSystem = 1 << 6,
    Shell = 1 << 7,
    Browser = 1 << 8,
    /// <summary>
    /// Bit 9, value 512, the highest flag defined.
    /// </summary>
    BackgroundTask = 1 << 9,
}

#endregion
