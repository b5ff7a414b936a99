/// <summary>
/// Base descriptor whose ApiSecret maps to the "secret" name and is writable only within this
/// assembly.
/// </summary>
public class DescriptorBase : ConfigBase2
{
	[SerializedName("secret")]
	public string ApiSecret { get; internal set; }
}
