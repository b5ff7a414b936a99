/// <summary>
/// Sealed class with one private static flag, false until it is set.
/// </summary>
public sealed class ElevationState
{
    private static bool isElevated;
}
