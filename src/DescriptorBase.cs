/// <summary>
/// Base descriptor whose ApiSecret maps to the "secret" name and is writable only within this
/// assembly.
/// </summary>
public class DescriptorBase : ConfigBase2
{
	/// <summary>
	/// A secret comes with a request to join.
	/// </summary>
	public override App.Views.MessageType Type => App.Views.MessageType.Join;

	[SerializedName("secret")]
	public string ApiSecret { get; internal set; }
}
