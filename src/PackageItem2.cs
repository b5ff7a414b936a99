/// <summary>
/// Wraps one integer value that is fixed at object initialization.
/// </summary>
internal sealed class PackageItem2
{
    public int Value { get; init; }
}
