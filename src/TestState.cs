/// <summary>
/// Carries one EngineState value, which can be set only during initialization.
/// </summary>
internal sealed class TestState
{
    public EngineState State { get; init; }
}
