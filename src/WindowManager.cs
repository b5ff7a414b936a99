/// <summary>
/// Static class whose nested snapshot pairs a WPF Window with a WindowState, both fixed when the
/// snapshot is built.
/// </summary>
internal static class WindowManager
{
    private sealed class WindowSnapshot
    {
        private readonly System.Windows.Window window;
        private readonly System.Windows.WindowState state;
    }
}
