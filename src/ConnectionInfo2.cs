public sealed partial class ConnectionInfo2
{
    /// <summary>
    /// Readonly, so it can be assigned only during construction.
    /// </summary>
    private readonly string host;

    private readonly string name;

    private readonly string address;
}
