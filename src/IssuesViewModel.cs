/*
 * View model for the list of detected issues. It exposes the issue collection, the refresh and
 * hide commands, and visibility values derived from the count.
 */
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Linq;
using System.Threading.Tasks;
using System.Windows;
using Material.Icons;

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

    /// <summary>
    /// Refresh runs the checks of this machine again; Hide takes the given issue off the list.
    /// </summary>
    public IssuesViewModel()
    {
        issues.CollectionChanged += (_, _) => RaiseCounts();
        refreshCommand = new RelayCommand(async () => await RefreshAsync());
        hideCommand = new RelayCommand(issue => issues.Remove(issue as IssueItem));
    }

    private void RaiseCounts()
    {
        OnPropertyChanged(nameof(IssueCount));
        OnPropertyChanged(nameof(IssuesVisibility));
        OnPropertyChanged(nameof(CompletionVisibility));
    }

    /// <summary>
    /// Lists an issue for each check that finds a problem, whose action runs the check's fix and
    /// checks again.
    /// </summary>
    private async Task RefreshAsync()
    {
        List<TestItem> checks = TestItem.ForThisMachine();
        await Task.WhenAll(checks.ConvertAll(check => check.RunAsync()));
        issues.Clear();
        foreach (TestItem check in checks)
        {
            if (check.LastResult != true)
            {
                issues.Add(ToIssue(check));
            }
        }
        isLoaded = true;
        RaiseCounts();
    }

    private IssueItem ToIssue(TestItem check) =>
        new IssueItem(check.Name, check.StatusText, MaterialIconKind.AlertCircleOutline, check.LastResult == false ? "Fix" : null, check.LastResult == false ? () => FixAndRefresh(check) : null);

    /// <summary>
    /// After a fix the checks run again; a failed fix shows its reason on the issue.
    /// </summary>
    private bool? FixAndRefresh(TestItem check)
    {
        if (!check.Fix())
        {
            int index = issues.IndexOf(issues.First(issue => issue.Title == check.Name));
            issues[index] = ToIssue(check);
            return false;
        }
        _ = RefreshAsync();
        return true;
    }
}
