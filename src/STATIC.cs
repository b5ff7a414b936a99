/// <summary>
/// The program's shared state: the startup-items list that refreshes when a game is added.
/// </summary>
internal static class STATIC
{
    internal static class STATICS
    {
        public static IRefreshable StartupItems;
    }
}
