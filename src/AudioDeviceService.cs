/// <summary>
/// Sealed class with no fields or members, so an instance carries no state.
/// </summary>
internal sealed class AudioDeviceService
{
}
