/// <summary>
/// Three public static fields holding shared objects that any code in the process can reach.
/// </summary>
internal sealed class SharedServices
{
    public static WindowPlacement PrimaryContext;
    public static ayl SecondaryContext;
    public static FilteredCollection ConfigSource;
}
