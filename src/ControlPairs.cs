public enum ControlPairs
{
    Unknown,
}

internal static class ControlPairsExtensions
{
    public static bool IsBackendUnavailable(this ControlPairs pairs) => pairs == ControlPairs.Unknown;

    public static string ToChineseText(this ControlPairs pairs) => pairs == ControlPairs.Unknown ? "未知" : pairs.ToString();
}
