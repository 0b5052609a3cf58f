/*
 * Carries a routing failure message and an optional list describing the candidates already tried;
 * both constructors turn a missing list into an empty one, so Attempts is never null.
 */
namespace BrinoRex.AI.Abstractions;

/// <summary>主动路由失败时抛出的异常。</summary>
public sealed class BrinoRexModelRouteException : Exception
{
    /// <summary>使用错误信息构造。</summary>
    /// <param name="message">错误信息。</param>
    /// <param name="attempts">已尝试的候选说明（可选）。</param>
    public BrinoRexModelRouteException(string message, IReadOnlyList<string>? attempts = null)
        : base(message)
    {
        // An empty collection stands in for null, so callers can enumerate Attempts without a null
        // check.
        Attempts = attempts ?? [];
    }

    /// <summary>使用错误信息与内部异常构造。</summary>
    /// <param name="message">错误信息。</param>
    /// <param name="innerException">内部异常。</param>
    /// <param name="attempts">已尝试的候选说明（可选）。</param>
    public BrinoRexModelRouteException(string message, Exception innerException, IReadOnlyList<string>? attempts = null)
        : base(message, innerException)
    {
        Attempts = attempts ?? [];
    }

    /// <summary>已尝试的候选说明。</summary>
    public IReadOnlyList<string> Attempts { get; }
}
