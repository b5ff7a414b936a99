/// <summary>
/// BinderBase subclass holding a SettingItem and a SettingValueSource in mutable fields.
/// </summary>
internal sealed class DynamicBinder : BinderBase
{
    private SettingItem item;
    private SettingValueSource source;
}
