using System.Linq;

/// <summary>
/// Holds the state for a page of per-executable launch option entries: the entries, a view over
/// them, search text, the selected entry, and a flag and command for hiding the executables listed
/// as defaults. It derives from NotifyingModel, and its collections are ObservableCollections,
/// which raise change events when items are added or removed.
/// </summary>
public sealed class ExecutableEntriesViewModel : NotifyingModel
{
	private readonly System.Collections.ObjectModel.ObservableCollection<App.Views.ImageFileExecutionOptions> entries;

	/// <summary>
	/// An ICollectionView adds sorting, filtering and a current item on top of a source collection
	/// without changing that collection.
	/// </summary>
	private readonly System.ComponentModel.ICollectionView entriesView;

	private string searchText;

	private App.Views.ImageFileExecutionOptions selectedEntry;

	private bool hideDefaultExecutables;

	private readonly System.Collections.ObjectModel.ObservableCollection<string> defaultExecutables;

	private readonly DelegateCommand toggleHideDefaultExecutablesCommand;

	/// <summary>
	/// Typed on ImageFileExecutionOptions, so each raised event carries a single entry.
	/// </summary>
	private System.EventHandler<App.Views.ImageFileExecutionOptions> entryHandler;

	/// <summary>
	/// The handler is told of each entry that is selected (null when the selection is cleared).
	/// </summary>
	public ExecutableEntriesViewModel(System.EventHandler<App.Views.ImageFileExecutionOptions> entryHandler)
	{
		this.entryHandler = entryHandler;
		this.entries = new System.Collections.ObjectModel.ObservableCollection<App.Views.ImageFileExecutionOptions>();
		this.defaultExecutables = new System.Collections.ObjectModel.ObservableCollection<string>
		{
			"AcroRd32.exe", "AcroRd32Info.exe", "clview.exe", "cscript.exe", "DllNXOptions", "excel.exe", "ExtExport.exe",
			"groove.exe", "IEInstal.exe", "ielowutil.exe", "iexplore.exe", "msaccess.exe", "mscorsvw.exe", "msfeedssync.exe",
			"mshta.exe", "MsMpEng.exe", "mspub.exe", "MsSense.exe", "NisSrv.exe", "onenote.exe", "outlook.exe",
			"PresentationHost.exe", "powerpnt.exe", "SecurityHealthService.exe", "svchost.exe", "SystemSettings.exe",
			"winword.exe", "wordpad.exe", "wscript.exe",
		};
		this.entriesView = System.Windows.Data.CollectionViewSource.GetDefaultView(this.entries);
		this.entriesView.Filter = item => this.IsShown((App.Views.ImageFileExecutionOptions)item);
		this.toggleHideDefaultExecutablesCommand = new DelegateCommand(_ => this.HideDefaultExecutables = !this.HideDefaultExecutables);
	}

	private bool IsShown(App.Views.ImageFileExecutionOptions entry)
	{
		string name = entry.ExecutableName ?? string.Empty;
		return (string.IsNullOrWhiteSpace(this.searchText) || name.IndexOf(this.searchText.Trim(), System.StringComparison.OrdinalIgnoreCase) >= 0)
			&& !(this.hideDefaultExecutables && this.defaultExecutables.Contains(name, System.StringComparer.OrdinalIgnoreCase));
	}

	public System.ComponentModel.ICollectionView EntriesView
	{
		get => this.entriesView;
	}

	public System.Collections.ObjectModel.ObservableCollection<App.Views.ImageFileExecutionOptions> Entries
	{
		get => this.entries;
	}

	public System.Collections.ObjectModel.ObservableCollection<string> DefaultExecutables
	{
		get => this.defaultExecutables;
	}

	public string SearchText
	{
		get => this.searchText;
		set
		{
			if (this.Set(ref this.searchText, value))
			{
				this.entriesView.Refresh();
			}
		}
	}

	public App.Views.ImageFileExecutionOptions SelectedEntry
	{
		get => this.selectedEntry;
		set
		{
			if (this.Set(ref this.selectedEntry, value))
			{
				this.entryHandler?.Invoke(this, value);
			}
		}
	}

	public bool HideDefaultExecutables
	{
		get => this.hideDefaultExecutables;
		set
		{
			if (this.Set(ref this.hideDefaultExecutables, value))
			{
				this.entriesView.Refresh();
			}
		}
	}

	public DelegateCommand ToggleHideDefaultExecutablesCommand
	{
		get => this.toggleHideDefaultExecutablesCommand;
	}
}
