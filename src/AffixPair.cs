internal sealed partial class AffixPair : IDeviceProvider
{
    /// <summary>
    /// Both affix strings are readonly, so they cannot change once construction ends.
    /// </summary>
    private readonly string prefix;
    private readonly string suffix;
}
