namespace BrinoRex.AI.Abstractions;

/// <summary>
/// AllowOnce covers a single call, while AlwaysAllow extends permission beyond it.
/// </summary>
public enum BrinoRexPermissionAction
{
    AllowOnce,
    AlwaysAllow,
    Deny,
}
