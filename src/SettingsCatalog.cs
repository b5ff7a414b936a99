/// <summary>
/// Static catalog of setting definitions. Each definition has an unsigned ID, a name, a group and
/// value text, and SettingsProfile gathers definitions under a profile name. Callers see the shared
/// list only as an IReadOnlyList. A static syncRoot object sits beside that list, and the raw
/// settings text is kept in an internal static field.
/// </summary>
internal static class SettingsCatalog
{
	private static readonly object syncRoot;

	private static System.Collections.Generic.IReadOnlyList<SettingsCatalog.SettingDefinition> settings;

	internal static string settingsText;

	public static System.Collections.Generic.IReadOnlyList<SettingsCatalog.SettingDefinition> Settings
	{
		get;
	}

	internal sealed class SettingsProfile
	{
		private string profileName;

		private System.Collections.Generic.List<SettingsCatalog.SettingDefinition> settings;

		public string ProfileName
		{
			get;
			set;
		}

		public System.Collections.Generic.List<SettingsCatalog.SettingDefinition> Settings
		{
			get;
			set;
		}
	}

	internal sealed class SettingDefinition
	{
		private uint settingId;

		private string settingName;

		private string groupName;

		private string valueText;

		public uint SettingId
		{
			get;
			set;
		}

		public string SettingName
		{
			get;
			set;
		}

		public string GroupName
		{
			get;
			set;
		}

		public string ValueText
		{
			get;
			set;
		}
	}
}
