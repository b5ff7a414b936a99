/// <summary>
/// IHardwareProbe implementation with a static instance field; CanRestore returns false for every
/// count.
/// </summary>
internal sealed class NullSession : IHardwareProbe
{
    private static readonly NullSession instance;

    public bool CanRestore(int count) => false;
}
