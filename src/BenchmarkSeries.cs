using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.Linq;

internal sealed class BenchmarkSeries : NotifyingModel
{
    public bool chosenFlag;
    public Stopwatch stopwatch;

    public string Name { get; set; }
    public DateTime Date { get; set; }
    public string DateString => $"{Date}";

    public System.Collections.ObjectModel.ObservableCollection<double> Values { get; set; } = new System.Collections.ObjectModel.ObservableCollection<double>();

    public bool HasValues => Values.Count > 0;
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
    public bool IsChoosen { get; set; }

    public int SelectedClickCount { get; set; }
    public List<int> ClickCounts { get; }
    public int ClickCount { get; }
    public int ClickCountLeft { get; set; }
    public string ClickText1 { get; set; }
    public string ClickCountLeftText { get; }

    public DelegateCommand Start { get; }
    public DelegateCommand ReloadCommand { get; }
    public DelegateCommand DeleteCommand { get; }
    public DelegateCommand Rename { get; }

    public double BorderOpacity { get; set; }

    public delegate void CompletedHandler();
}
