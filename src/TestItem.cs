/*
 * Represents one check in a list of problems that can be fixed. It holds a deferred operation, a
 * lock object, the current and run tasks, the last result, and the status text, colour, opacity
 * and visibility shown for the check. A retry gate, a progress reporter and a fix command sit
 * alongside, and the public ShouldRun field is what RunFixOnRun reports.
 */
using System;

using System.Threading;

using System.Threading.Tasks;

using System.Windows;

using System.Windows.Media;



internal sealed class TestItem : ObservableModel, ProblemItem
{
    private readonly DeferredOperation operation;

    private readonly object sync;

    private Task currentTask;

    private bool? lastResult;

    /// <summary>
    /// A plain public field, so changing it raises no property notification, even though the class
    /// derives from ObservableModel.
    /// </summary>
    public bool ShouldRun;

    private string statusText;

    private SolidColorBrush statusColor;

    private double statusOpacity;

    private Visibility statusVisibility;

    private CancellationTokenSource? statusCancellation;

    private dlm.ProgressReporter progress;

    private readonly RetryGate retryGate;

    private Task runTask;

    private RelayCommand fixCommand;

    public string StatusText
    {
        get
        {
            return statusText;
        }

        set
        {
            statusText = value;
        }
    }

    public SolidColorBrush StatusColor
    {
        get
        {
            return statusColor;
        }

        set
        {
            statusColor = value;
        }
    }

    public double StatusOpacity
    {
        get
        {
            return statusOpacity;
        }

        set
        {
            statusOpacity = value;
        }
    }

    /// <summary>
    /// Get-only, so the fix action is set during construction and stays the same afterwards.
    /// </summary>
    public Action FixTask
    {
        get;
    }

    public bool RunFixOnRun
    {
        get
        {
            return ShouldRun;
        }
    }
}
