/*
 * Holds the observable state of one queued tool item: a cancellation source for its task, running
 * and canceling flags, and status text with a brush and an opacity that only this class can set.
 */
using System;
using System.Collections.ObjectModel;
using System.Linq;
using System.Threading;
using System.Windows.Media;

internal sealed class QueueItem<TItem> : ObservableModel
    where TItem : ToolItemBase
{
    private readonly ObservableCollection<TItem> _siblings;
    private readonly Func<string> _cancelHint;
    private CancellationTokenSource _taskCts;
    private bool _running;
    private bool _canceling;
    private string _statusText;
    private SolidColorBrush _statusForeground;
    private double _statusOpacity;

    private bool _toDelete;

    public QueueItem(ObservableCollection<TItem> siblings, Func<string> cancelHint)
    {
        _siblings = siblings;
        _cancelHint = cancelHint;
    }

    public bool ToDelete { get => _toDelete; set => SetProperty(ref _toDelete, value); }

    public string Status { get => _statusText; private set => SetProperty(ref _statusText, value); }

    public SolidColorBrush StatusForeground { get => _statusForeground; private set => SetProperty(ref _statusForeground, value); }

    public double StatusOpacity { get => _statusOpacity; private set => SetProperty(ref _statusOpacity, value); }

    /// <summary>
    /// Runs the chosen items one after another; those that ran to the end leave the list. A second
    /// call while it runs cancels the rest and shows the cancel hint.
    /// </summary>
    public async System.Threading.Tasks.Task RunAsync()
    {
        if (_running)
        {
            _canceling = true;
            _taskCts.Cancel();
            Status = _cancelHint();
            return;
        }
        _running = true;
        _canceling = false;
        _taskCts = new CancellationTokenSource();
        StatusOpacity = 1;
        int done = 0;
        try
        {
            foreach (TItem item in _siblings.Where(item => item.ToDelete).ToList())
            {
                if (_taskCts.IsCancellationRequested)
                {
                    break;
                }
                if (await item.Run())
                {
                    _siblings.Remove(item);
                    done++;
                }
            }
            Status = _canceling ? _cancelHint() : done + " cleaned";
        }
        finally
        {
            _running = false;
        }
    }
}
