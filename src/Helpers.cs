/// <summary>
/// Empty helper class, declared beside six other empty ones; only PlatformHelpers is non-static.
/// </summary>
internal static class ProtocolHelpers
{
}

internal static class ModuleHelpers
{
}

internal static class ControlModuleHelpers
{
}

internal sealed class PlatformHelpers
{
}

internal static class PathHelpers
{
}

internal static class AudioHelpers
{
}

internal static class SettingsHelpers
{
}
