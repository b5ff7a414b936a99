/// <summary>
/// Captures a run state with a message, current item and optional registration result.
/// </summary>
internal sealed class StateSnapshot
{
    private readonly string _message;
    private readonly CurrentItem _currentItem;
    private readonly RegistrationResult? _registration;

    public RunState State { get; init; }
}
