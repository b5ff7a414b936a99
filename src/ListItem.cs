/// <summary>
/// One chat message in the assistant view. Flags mark whether it came from the user, whether it is
/// a system message, and whether it is still being generated or written. It holds the text, an
/// optional image with its own Visibility, and the suggested tweaks with a Visibility for them.
/// Visibility and opacity values for the typing and generation indicators and an overall opacity
/// sit alongside. The opacities are doubles, and WPF clamps them to the range 0 to 1.
/// </summary>
internal sealed class ListItem : NotifyingModel
{
	private bool isUser;

	private bool isGenerating;

	private bool isSystemMessage;

	private bool isMessageOnWrite;

	private string message;

	private System.Windows.Media.Imaging.BitmapImage messageImage;

	private System.Windows.Visibility hasMessageImage;

	private System.Windows.Visibility hasTweak;

	private System.Collections.ObjectModel.ObservableCollection<TweakViewModel2> tweaks;

	private System.Windows.Visibility typingVisibility;

	private double typingOpacity;

	private System.Windows.Visibility genVisibility;

	private double genOpacity;

	private double mainOpacity;

	public bool IsUser
	{
		get;
		set;
	}

	public bool IsGenerating
	{
		get;
		set;
	}

	public bool IsSystemMessage
	{
		get;
		set;
	}

	public bool IsMessageOnWrite
	{
		get;
		set;
	}

	public string Message
	{
		get;
		set;
	}

	public System.Windows.Media.Imaging.BitmapImage MessageImage
	{
		get;
		set;
	}

	public System.Windows.Visibility HasMessageImage
	{
		get;
		set;
	}

	public System.Windows.Visibility HasTweak
	{
		get;
		set;
	}

	public System.Collections.ObjectModel.ObservableCollection<TweakViewModel2> Tweaks
	{
		get;
		set;
	}

	public System.Windows.Visibility TypingVisiblity
	{
		get;
		set;
	}

	public double TypingOpacity
	{
		get;
		set;
	}

	public System.Windows.Visibility GenVisiblity
	{
		get;
		set;
	}

	public double GenOpacity
	{
		get;
		set;
	}

	public double MainOpacity
	{
		get;
		set;
	}
}
