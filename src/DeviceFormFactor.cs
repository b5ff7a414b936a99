/// <summary>
/// Enumerates device form factors; Desktop is value zero and so the default.
/// </summary>
public enum DeviceFormFactor
{
    Desktop,
    Mobile,
    Xbox,
    ServerCore,
    IotCore,
    HoloLens,
    Andromeda,
    Universal,
    WCOS,
}
