/*
 * Exposes an observable list of fix items and a problem flag that only this class can set.
 */
using System.Collections.ObjectModel;

internal sealed class RecommendationViewModel : ObservableModel
{
    public ObservableCollection<FixItemViewModel> Recommendations { get; }

    public bool HasProblem { get; private set; }
}
