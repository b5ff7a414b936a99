/// <summary>
/// Sealed resolver whose UserId serializes as "user_id"; IsEnabled carries the Computed attribute.
/// </summary>
internal sealed class UserPreferences : ILookupResolver
{
    [SerializedName("user_id")]
    public string UserId { get; set; }

    [Computed]
    public bool IsEnabled { get; set; }
}
