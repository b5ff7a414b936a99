/*
 * Bindable state for one system issue, tied to a SystemProfile fixed at construction. It holds
 * status text, brush and opacity for display, a visibility, an icon, a fix command and a FixTask
 * action.
 */
using System;
using System.Threading;
using System.Windows;
using System.Windows.Media;

internal sealed partial class IssueRecord : NotifyingModel, ProblemFilter
{
    private readonly SystemProfile profile;
    /// <summary>
    /// Nullable so that having no result yet stays distinct from true or false.
    /// </summary>
    private bool? lastCheckResult;
    public bool IsRequired;
    private string statusText;
    private SolidColorBrush statusColor;
    private double statusOpacity;
    private Visibility visibility;
    private CancellationTokenSource cancellation;
    private IconCatalog.IconEntry icon;
    public bool IsApplied;
    private DelegateCommand fixCommand;

    public string StatusText
    {
        get => statusText;
        set => statusText = value;
    }

    public SolidColorBrush StatusColor
    {
        get => statusColor;
        set => statusColor = value;
    }

    public double StatusOpacity
    {
        get => statusOpacity;
        set => statusOpacity = value;
    }

    public Action FixTask { get; }
}
