/*
 * Keeps the machine's checks, runs them, and exposes a filtered view of them for binding.
 * Construction loads the checks, fills ProblemsAll with all of them, and starts a first update
 * without waiting for it. Each update fixes the failed checks that are set to fix on a run, runs
 * every check concurrently, writes a summary to StatusText and filters again. Search and
 * IsPossible both call Filter, which reads the shared checks list and each check's last result.
 */
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Linq;
using System.Threading.Tasks;
using System.Windows.Media;
using Material.Icons;

internal sealed class ProblemsViewModel : ObservableModel
{
    /// <summary>
    /// The single source list; Filter and UpdateAsync both read it, and IsAll writes to its items.
    /// </summary>
    private readonly List<TestItem> checks;
    private ObservableCollection<ProblemItem> problemsAll;
    private string statusText;
    private string search;
    private bool isAll;
    private bool isPossible;

    public ObservableCollection<CategoryItem> Categories { get; }

    public string SelectedCategoryKey { get; set; }

    /// <summary>
    /// Runs the checks again, after fixing the problems of the checks marked to be fixed on a run.
    /// </summary>
    public RelayCommand UpdateCommand { get; }

    public string StatusText { get => statusText; set => SetProperty(ref statusText, value); }

    public SolidColorBrush StatusColor { get; set; }

    public double StatusOpacity { get; set; }

    /// <summary>
    /// The checks shown: those whose name holds Search, and only those that found a problem while
    /// IsPossible is set.
    /// </summary>
    public ObservableCollection<ProblemItem> ProblemsAll { get => problemsAll; set => SetProperty(ref problemsAll, value); }

    public string Search
    {
        get => search;
        set
        {
            // Filter runs only when SetProperty reports that the value really changed.
            if (SetProperty(ref search, value))
            {
                Filter();
            }
        }
    }

    /// <summary>
    /// Marks every check to be fixed on the next update.
    /// </summary>
    public bool IsAll
    {
        get => isAll;
        set
        {
            if (SetProperty(ref isAll, value))
            {
                // Copies the new value into ShouldRun on each check, and only when the value
                // differs from the old one.
                checks.ForEach(check => check.ShouldRun = value);
            }
        }
    }

    public bool IsPossible
    {
        get => isPossible;
        set
        {
            if (SetProperty(ref isPossible, value))
            {
                Filter();
            }
        }
    }

    public ProblemsViewModel()
    {
        checks = TestItem.ForThisMachine();
        Categories = new ObservableCollection<CategoryItem>();
        // Starts unfiltered; this works because each TestItem can be used as a ProblemItem.
        problemsAll = new ObservableCollection<ProblemItem>(checks);
        UpdateCommand = new RelayCommand(async () => await UpdateAsync());
        // Not awaited, so the constructor returns at once while the first check run continues.
        _ = UpdateAsync();
    }

    private async Task UpdateAsync()
    {
        StatusText = "Checking this machine";
        // Comparing with false skips checks whose LastResult is still unset, so only checks that
        // failed last time get fixed.
        foreach (TestItem check in checks.Where(c => c.RunFixOnRun && c.LastResult == false))
        {
            check.Fix();
        }
        // All checks run at the same time, and the count below waits until every one has finished.
        await Task.WhenAll(checks.Select(check => check.RunAsync()));
        int found = checks.Count(check => check.LastResult == false);
        // For example, 3 failures among 10 checks give "3 of 10 checks found a problem".
        StatusText = found == 0 ? "No problems found" : found + " of " + checks.Count + " checks found a problem";
        Filter();
    }

    /// <summary>
    /// Replaces the collection instead of editing it, so the ProblemsAll setter raises a change
    /// notification. A search of only whitespace matches every name; otherwise a trimmed search
    /// such as " cpu " matches names case-insensitively. With isPossible set, only checks whose
    /// last result is false stay in the list, and unrun checks drop out.
    /// </summary>
    private void Filter() =>
        ProblemsAll = new ObservableCollection<ProblemItem>(checks.Where(check =>
            (string.IsNullOrWhiteSpace(search) || check.Name.Contains(search.Trim(), StringComparison.OrdinalIgnoreCase)) && (!isPossible || check.LastResult == false)));

    internal sealed class CategoryItem : ObservableModel
    {
        public string Key { get; }

        public string DisplayName { get; }

        public MaterialIconKind Icon { get; }

        public bool IsSelected { get; set; }
    }
}
