/*
 * Serialized envelope that carries config data, user data and a version number stored under the
 * short key v.
 */
using App.Views;

public sealed class ConfigEnvelope : ConfigBase2
{
    public override MessageType Type { get; }

    [SerializedName("config")]
    public ConfigData Config { get; set; }

    [SerializedName("user")]
    public UserData User { get; set; }

    [SerializedName("v")]
    public int Version { get; set; }
}
