namespace BrinoRex.AI.Abstractions;

/// <summary>Host-provided mid-turn steer reader. <see cref="Drain"/> removes and returns what is pending
/// so each steer message is consumed exactly once. Implementations must be thread-safe.</summary>
public interface IBrinoRexAgentInputReader
{
    /// <summary>
    /// Both flags can change between the check and Drain; act on what Drain returns.
    /// </summary>
    bool HasPending { get; }
    bool HasInterruptPending { get; }
    IReadOnlyList<BrinoRexAgentSteerMessage> Drain();
}
