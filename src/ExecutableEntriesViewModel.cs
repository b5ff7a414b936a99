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

	public System.ComponentModel.ICollectionView EntriesView
	{
		get;
	}

	public System.Collections.ObjectModel.ObservableCollection<App.Views.ImageFileExecutionOptions> Entries
	{
		get;
	}

	public System.Collections.ObjectModel.ObservableCollection<string> DefaultExecutables
	{
		get;
	}

	public string SearchText
	{
		get;
		set;
	}

	public App.Views.ImageFileExecutionOptions SelectedEntry
	{
		get;
		set;
	}

	public bool HideDefaultExecutables
	{
		get;
		set;
	}

	public DelegateCommand ToggleHideDefaultExecutablesCommand
	{
		get;
	}
}
