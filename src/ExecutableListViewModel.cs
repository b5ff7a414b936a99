/*
 * View model for a list of ImageExecutionOptions entries: Entries holds them and EntriesView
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
    private EventHandler<ImageExecutionOptions> entryOpened;

    public ICollectionView EntriesView { get; }

    public ObservableCollection<ImageExecutionOptions> Entries { get; }

    public ObservableCollection<string> DefaultExecutables { get; }

    public string SearchText { get; set; }

    public ImageExecutionOptions SelectedEntry { get; set; }

    public bool HideDefaultExecutables { get; set; }

    public RelayCommand ToggleHideDefaultExecutablesCommand { get; }
}
