/*
 * Holds string constants for tool error codes and for model catalog metadata, where SourceKey is a
 * metadata key and DynamicSource one value for it.
 */
namespace BrinoRex.AI.Abstractions;

public static class BrinoRexToolErrorCodes
{
    /// <summary>
    /// Each code's string equals its constant's name.
    /// </summary>
    public const string ToolNotFound = "ToolNotFound";
    public const string PermissionDenied = "PermissionDenied";
    public const string ExecutionFailed = "ExecutionFailed";
}

public static class BrinoRexModelCatalogMetadata
{
    public const string SourceKey = "brinorex.catalog.source";
    public const string DynamicSource = "dynamic";
}
