/// <summary>
/// Seventeen named states numbered 0 through 16 in order; Missing is zero and so the default, and
/// Sentinel takes the highest value.
/// </summary>
internal enum DeviceStatus
{
    Missing = 0,
    Unknown = 1,
    Ambiguous = 2,
    Auto = 3,
    Disabled = 4,
    Enabled = 5,
    Zero = 6,
    Numeric = 7,
    DependencyUnresolved = 8,
    NotVisible = 9,
    Advanced = 10,
    Manual = 11,
    Motherboard = 12,
    Positive = 13,
    Negative = 14,
    InactiveByMode = 15,
    Sentinel = 16
}
