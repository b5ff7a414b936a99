/// <summary>
/// Activity record pairing a serialized application_id with a name.
/// </summary>
internal sealed class AppIdentity : Activity
{
  [SerializedName("application_id")]
  public string ApplicationId { get; private set; }

  [SerializedName("name")]
  public string Name { get; private set; }
}
