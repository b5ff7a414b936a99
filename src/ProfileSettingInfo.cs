/*
 * Key, display name, value kind and optional step for one profile setting.
 */
using App.Views;

public sealed class ProfileSettingInfo
{
	public string Key { get; set; }

	public string DisplayName { get; set; }

	public ValueKind Type { get; set; }

	public long? Step { get; set; }
}
