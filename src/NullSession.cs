internal sealed class NullSession : IHardwareProbe
{
    private static readonly NullSession instance;
}
