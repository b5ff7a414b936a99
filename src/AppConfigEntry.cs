/*
 * A pipe message whose Type is always Config, carrying network settings, user address info and a
 * version number.
 */
using App.Views;

public sealed class AppConfigEntry : EventBase
{
	public override PipeOpcode Type => PipeOpcode.Config;

	[SerializedName("config")]
	public NetworkSettings Config { get; set; }

	[SerializedName("user")]
	public AddressInfo User { get; set; }

	[SerializedName("v")]
	public int Version { get; set; }
}
