/*
 * Holds the observable state of one queued tool item: a cancellation source for its task, running
 * and canceling flags, and status text with a brush and an opacity that only this class can set.
 */
using System;
using System.Collections.ObjectModel;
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

    public bool ToDelete { get; set; } = false;

    public string Status { get; private set; }

    public SolidColorBrush StatusForeground { get; private set; }

    public double StatusOpacity { get; private set; } = 0;
}
