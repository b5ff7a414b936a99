/// <summary>
/// Public static class that declares no members of its own.
/// </summary>
public static class AsyncHelpers2
{
}
