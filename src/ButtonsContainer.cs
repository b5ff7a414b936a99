/// <summary>
/// Activity holding a buttons array whose serialized member may be null.
/// </summary>
public sealed class ButtonsContainer : Activity
{
  [SerializedName("buttons", MemberSerialization = AccessLevel.AllowNull)]
  public ButtonDefinition[] Buttons { get; set; }
}
