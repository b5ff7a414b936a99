/*
 * Times how long a user takes to click a chosen number of times and keeps each run's seconds, with
 * summary statistics for binding. The constructor wires commands to Click, Reload, removal and
 * renaming, and Owner saves after each finished run, reset and rename. The stopwatch is the shared
 * state: whether it runs decides what Click does next and whether ClickCount and
 * ClickCountLeftText show progress.
 */
using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.Linq;

internal sealed class BenchmarkSeries : NotifyingModel
{
    public bool chosenFlag;
    public Stopwatch stopwatch = new Stopwatch();
    private string name;
    private System.Collections.ObjectModel.ObservableCollection<double> values;
    private int selectedClickCount = 10;
    private int clickCountLeft;
    private string clickText1 = "Click to start";

    public BenchmarkSeries()
    {
        Values = new System.Collections.ObjectModel.ObservableCollection<double>();
        Start = new DelegateCommand(_ => Click());
        ReloadCommand = new DelegateCommand(_ => Reload());
        // With no Owner, delete and every save in this class do nothing.
        DeleteCommand = new DelegateCommand(_ => Owner?.Remove(this));
        Rename = new DelegateCommand(x =>
        {
            // A parameter that is not a string keeps the current name.
            Name = x as string ?? Name;
            Owner?.Save();
        });
    }

    /// <summary>
    /// The list that keeps this series.
    /// </summary>
    internal SampleSource Owner { get; set; }

    public string Name { get => name; set => Set(ref name, value); }
    public DateTime Date { get; set; }
    public string DateString => $"{Date}";

    /// <summary>
    /// The seconds each run took; every change refreshes the statistics shown.
    /// </summary>
    public System.Collections.ObjectModel.ObservableCollection<double> Values
    {
        get => values;
        set
        {
            values = value;
            // Raising change with an empty name tells WPF bindings that every property changed, so
            // each add, remove or clear refreshes all the statistics below.
            values.CollectionChanged += (_, _) => OnPropertyChanged(string.Empty);
            OnPropertyChanged(string.Empty);
        }
    }

    public bool HasValues => Values.Count > 0;
    /// <summary>
    /// Each statistic returns 0 on an empty list, since LINQ Average, Min, Max and Last throw on
    /// empty input.
    /// </summary>
    public double Average => HasValues ? Values.Average() : 0;
    public double LastValue => HasValues ? Values.Last() : 0;
    public double Min => HasValues ? Values.Min() : 0;
    public double Max => HasValues ? Values.Max() : 0;
    public double StdDev
    {
        get
        {
            if (Values.Count < 2)
                return 0;

            double mean = Average;
            var sumSq = Values.Select(v => (v - mean) * (v - mean)).Sum();
            // Sample deviation, dividing by n minus 1; fewer than two runs give 0. Example: 1 and
            // 3 give mean 2, squares summing to 2, divided by 1, root about 1.41.
            return Math.Sqrt(sumSq / (Values.Count - 1));
        }
    }

    public string AverageS => $"{Average:N2}";
    public string LastValueS => $"{LastValue:N2}";
    public string MinS => $"{Min:N2}";
    public string MaxS => $"{Max:N2}";
    public string StdDevS => $"{StdDev:N2}";
    public string CountS => $"{Values.Count}";

    public List<TestingArea> TestingAreas { get; } = new List<TestingArea>();
    public TestingArea ChoosenArea { get; set; }
    public bool IsChoosen
    {
        get => chosenFlag;
        set
        {
            Set(ref chosenFlag, value);
            OnPropertyChanged(nameof(BorderOpacity));
        }
    }

    public int SelectedClickCount { get => selectedClickCount; set => Set(ref selectedClickCount, value); }
    public List<int> ClickCounts { get; } = new List<int> { 10, 20, 50, 100 };
    /// <summary>
    /// Clicks made so far: with 10 selected and 7 left, 3.
    /// </summary>
    public int ClickCount => stopwatch.IsRunning ? selectedClickCount - clickCountLeft : 0;
    public int ClickCountLeft
    {
        get => clickCountLeft;
        set
        {
            Set(ref clickCountLeft, value);
            // Raised after every set, even an unchanged one, so both derived values refresh
            // whenever the stopwatch state has changed.
            OnPropertyChanged(nameof(ClickCount));
            OnPropertyChanged(nameof(ClickCountLeftText));
        }
    }
    public string ClickText1 { get => clickText1; set => Set(ref clickText1, value); }
    public string ClickCountLeftText => stopwatch.IsRunning ? ClickCountLeft + " clicks left" : "";

    public DelegateCommand Start { get; }
    public DelegateCommand ReloadCommand { get; }
    public DelegateCommand DeleteCommand { get; }
    public DelegateCommand Rename { get; }

    public double BorderOpacity => IsChoosen ? 1 : 0.4;

    public delegate void CompletedHandler();

    /// <summary>
    /// A run: the first click starts the clock, the chosen number of clicks stops it, and the time
    /// it took is kept.
    /// </summary>
    private void Click()
    {
        if (!stopwatch.IsRunning)
        {
            stopwatch.Restart();
            ClickText1 = "Click!";
            // The clock restarts before the count is set, so the notifications see it running. The
            // first click counts itself: 10 selected leaves 9, and nine more clicks finish the
            // run.
            ClickCountLeft = selectedClickCount - 1;
        }
        else
        {
            ClickCountLeft--;
        }
        // With 1 selected, the first click already stops the run.
        if (ClickCountLeft <= 0)
        {
            // Stopping first makes the count reset below report 0 clicks and an empty text.
            stopwatch.Stop();
            ClickText1 = "Click to start";
            ClickCountLeft = 0;
            // Seconds rounded to three places, that is milliseconds.
            Values.Add(Math.Round(stopwatch.Elapsed.TotalSeconds, 3));
            Owner?.Save();
        }
    }

    /// <summary>
    /// Starts the series over: its runs are dropped.
    /// </summary>
    private void Reload()
    {
        // Reset also stops the clock, so a run in progress is abandoned.
        stopwatch.Reset();
        ClickText1 = "Click to start";
        ClickCountLeft = 0;
        Values.Clear();
        Owner?.Save();
    }
}
