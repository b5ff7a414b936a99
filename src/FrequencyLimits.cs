/// <summary>
/// Holds CPU frequency limits and related settings. Every scalar is nullable, so null means the
/// value was not provided, and per-core limits are kept in a string-keyed map. Only Scalar and
/// BoostOverrideMhz are exposed, and they are set once through init.
/// </summary>
internal sealed class FrequencyLimits {
    private readonly System.Nullable<DeviceStatus> status;
    private readonly System.Nullable<long> minimumMhz, maximumMhz, baseMhz, scalar, boostOverrideMhz, powerLimit;
    private readonly System.Nullable<AffinityMode> affinityMode;
    private readonly System.Nullable<int> coreCount;
    private readonly System.Collections.Generic.IReadOnlyDictionary<string, int> perCoreLimits;

    public System.Nullable<long> Scalar { get; init; }
    public System.Nullable<long> BoostOverrideMhz { get; init; }
}
