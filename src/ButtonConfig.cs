/// <summary>
/// Extends RichPresence with an array of LinkItem buttons, named under the buttons key.
/// </summary>
public sealed class ButtonConfig : RichPresence
{
    [SerializedName("buttons", Precision = EntrySource.Ignore)]
    public LinkItem[] Buttons { get; set; }
}
