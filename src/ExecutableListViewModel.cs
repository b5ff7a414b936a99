/*
 * View model for a list of ImageFileExecutionOptions entries: Entries holds them and EntriesView
 * exposes an ICollectionView for binding, alongside SearchText, the selected entry and a flag that
 * hides default executables, toggled by a RelayCommand. entryOpened is a handler delegate taking
 * an entry.
 */
using System;
using System.Collections.ObjectModel;
using System.ComponentModel;
using App.Views;

public sealed class ExecutableListViewModel : ObservableModel
{
    private EventHandler<ImageFileExecutionOptions> entryOpened;

    public ICollectionView EntriesView { get; }

    public ObservableCollection<ImageFileExecutionOptions> Entries { get; }

    public ObservableCollection<string> DefaultExecutables { get; }

    public string SearchText { get; set; }

    public ImageFileExecutionOptions SelectedEntry { get; set; }

    public bool HideDefaultExecutables { get; set; }

    public RelayCommand ToggleHideDefaultExecutablesCommand { get; }
}
