using System;
using Xunit;

public class JobTests
{
    [Fact]
    public void AffinityPresets_PickCoresByTopologyAndKeepCustomPicks()
    {
        AffinityCore performance = new AffinityCore(0, 0, 0, false);
        AffinityCore sibling = new AffinityCore(1, 0, 1, false);
        AffinityCore efficiency = new AffinityCore(2, 1, 0, true) { IsSelected = true };
        AffinityCore[] cores = { performance, sibling, efficiency };

        Assert.DoesNotContain(AffinityPresetOption.PerformanceCores, AffinityPresetOption.ForTopology(false));
        Assert.Contains(AffinityPresetOption.PerformanceCores, AffinityPresetOption.ForTopology(true));
        Assert.Equal(new[] { performance, sibling }, AffinityPresetOption.SelectCores(AffinityPresetOption.PerformanceCores, cores));
        Assert.Equal(new[] { performance, efficiency }, AffinityPresetOption.SelectCores(AffinityPresetOption.OneThreadPerCore, cores));
        Assert.Equal(new[] { efficiency }, AffinityPresetOption.SelectCores(AffinityPresetOption.Custom, cores));
    }

    [Fact]
    public void BenchmarkSeries_SummarisesClickTimes()
    {
        BenchmarkSeries series = new BenchmarkSeries();
        Assert.Equal("0.00", series.AverageS);

        foreach (double value in new[] { 2.0, 4.0, 9.0 })
            series.Values.Add(value);

        Assert.Equal(5, series.Average);
        Assert.Equal(9, series.LastValue);
        Assert.Equal(2, series.Min);
        Assert.Equal(9, series.Max);
        Assert.Equal(Math.Sqrt(13), series.StdDev, 10);
        Assert.Equal("3", series.CountS);
    }

    [Fact]
    public void CurveOptimizer_ManualModeSetsZeroCoresToTheRangeWithinTheirMinimum()
    {
        AutoTuningViewModel tuner = new AutoTuningViewModel(null, new NullSession(), new BiosWriterUnavailable());
        CoreTuningViewModel first = new CoreTuningViewModel { Minimum = -30, Maximum = 30, IsSelected = true };
        CoreTuningViewModel shallow = new CoreTuningViewModel { Minimum = -10, Maximum = 30, IsSelected = true };
        CoreTuningViewModel edited = new CoreTuningViewModel { Minimum = -30, Maximum = 30, IsSelected = true, Value = 5 };
        CoreTuningViewModel unselected = new CoreTuningViewModel { Minimum = -30, Maximum = 30 };
        foreach (CoreTuningViewModel core in new[] { first, shallow, edited, unselected })
            tuner.Cores.Add(core);

        tuner.SelectedCoMode = 2;
        Assert.Equal(1, tuner.SelectedCoMode);
        Assert.Same(first, tuner.QualificationCore);

        tuner.AllCoreValue = 0;
        Assert.Equal(new[] { -15, -10, 5, 0 }, new[] { first.Value, shallow.Value, edited.Value, unselected.Value });
        Assert.True(tuner.HasPendingCoEdits);
        Assert.False(tuner.CanApplyAtStartup);
        Assert.Equal("需打开配置文件且没有待处理动作", tuner.StartupEligibilityText);
    }
}
