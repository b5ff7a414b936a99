/*
 * Holds a discovered application's name, exe name and folder, icon, where it was found, an added
 * flag and an add command. Each property passes straight through to its backing field.
 */
using System.Windows.Media.Imaging;

/// <summary>
/// View-model representing an application entry.
/// </summary>
public sealed class DiscoveredApp : ObservableModel
{
	private bool _isAdded;
	/// <summary>
	/// Starts as an empty string, so the name is never null unless null is set.
	/// </summary>
	private string _name = string.Empty;
	/// <summary>
	/// The null-forgiving value silences the nullable warning. The command stays null until it is
	/// assigned.
	/// </summary>
	private RelayCommand _addCommand = null!;
	private string _exeName;
	private string _exeDir;
	private BitmapSource _icon;
	private string _foundIn;

	public bool IsAdded { get => _isAdded; set => _isAdded = value; }

	public string Name { get => _name; set => _name = value; }

	public RelayCommand AddCommand { get => _addCommand; set => _addCommand = value; }

	public string ExeName { get => _exeName; set => _exeName = value; }

	public string ExeDir { get => _exeDir; set => _exeDir = value; }

	public BitmapSource Icon { get => _icon; set => _icon = value; }

	public string FoundIn { get => _foundIn; set => _foundIn = value; }
}
