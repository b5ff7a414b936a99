public static class UiLabels
{
    public static string Settings { get; }

    public static string Scope { get; }

    public static string Source { get; }

    public static string Title { get; }

    public static string Icon { get; }

    public static string Restore { get; }

    public static string Details { get; }
}
