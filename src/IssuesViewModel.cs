/*
 * View model for the list of detected issues. It exposes the issue collection, the refresh and
 * hide commands, and visibility values derived from the count.
 */
using System.Collections.ObjectModel;
using System.Windows;

internal sealed class IssuesViewModel : ObservableModel
{
    private bool isLoaded = false;
    
    private readonly ObservableCollection<IssueItem> issues = new ObservableCollection<IssueItem>();
    
    private readonly RelayCommand refreshCommand;
    
    private readonly RelayCommand hideCommand;

    public ObservableCollection<IssueItem> Issues => issues;

    public RelayCommand RefreshCommand => refreshCommand;

    public RelayCommand HideCommand => hideCommand;

    public int IssueCount => issues.Count;

    /// <summary>
    /// With three issues the list shows. With none it collapses.
    /// </summary>
    public Visibility IssuesVisibility => IssueCount > 0 ? Visibility.Visible : Visibility.Collapsed;

    /// <summary>
    /// The completion view shows only after loading has finished and the list is empty, so an empty
    /// list shows neither view until loading ends.
    /// </summary>
    public Visibility CompletionVisibility => isLoaded && IssueCount == 0 ? Visibility.Visible : Visibility.Collapsed;
}
