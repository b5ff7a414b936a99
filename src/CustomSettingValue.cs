/// <summary>
/// Holds a custom value string next to private name and raw byte fields.
/// </summary>
public sealed class CustomSettingValue
{
	private string _name;
	private byte[] _rawData;

	public string CustomValue { get; set; }
}
