/*
 * Holds theme images and paths for the view: light and dark backgrounds, the current background,
 * stroke and accent values, raw image bytes and a navigate command.
 */
using System.Net.Http;
using System.Runtime.CompilerServices;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Media.Imaging;

public sealed class ThemeViewModel : NotifyingModel
{
	private BitmapSource backgroundImage;

	private BitmapSource lightBackground;

	private BitmapSource darkBackground;

	/// <summary>
	/// As public fields rather than properties, these raise no change notification and cannot be
	/// WPF binding sources.
	/// </summary>
	public string BackgroundPath;

	private string accentPath;

	public string StrokePath;

	private DelegateCommand navigateCommand;

	private byte[] imageData;

	public BitmapSource Background { get; set; }

	public string BackgroundMain { get; set; }

	public string Stroke { get; set; }

	public DelegateCommand NavigateTo { get; set; }
}
