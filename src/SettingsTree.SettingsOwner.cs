internal sealed partial class SettingsTree
{
    private sealed class SettingsOwner
    {
    }
}
