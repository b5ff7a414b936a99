using System;
using Xunit;

public class JobTests
{
    [Fact]
    public void ActivityTimestamps_StartAndEndAreSentAsUnixMilliseconds()
    {
        ActivityTimestamps timestamps = new ActivityTimestamps();

        timestamps.Start = new DateTime(2024, 1, 2, 3, 4, 5, 600, DateTimeKind.Utc);
        timestamps.End = null;

        Assert.Equal(1704164645600UL, timestamps.StartUnix);
        Assert.Equal(0UL, timestamps.EndUnix);
    }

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

        BenchmarkSeries twoRuns = new BenchmarkSeries();
        twoRuns.Values.Add(2);
        twoRuns.Values.Add(4);
        Assert.Equal(Math.Sqrt(2), twoRuns.StdDev, 10);
    }

    [Fact]
    public void BenchmarkRun_OffersPublicationOnlyAfterUploadUntilPublished()
    {
        BenchmarkTest run = new BenchmarkTest();
        Assert.False(run.IsPublicationActionVisible);
        Assert.False(run.IsCompleted);

        run.IsUploaded = true;
        Assert.True(run.IsPublicationActionVisible);
        Assert.True(run.IsCompleted);

        run.IsPublished = true;
        Assert.False(run.IsPublicationActionVisible);
        Assert.True(run.IsCompleted);
    }

    [Fact]
    public void QuickToggle_RunsItsActionOnlyWhenTheStateChanges()
    {
        int switchedOn = 0, switchedOff = 0;
        ToggleHost.ToggleItemViewModel toggle = new ToggleHost.ToggleItemViewModel { Checker = () => true };
        toggle.Checked = () => switchedOn++;
        toggle.Unchecked = () => switchedOff++;

        toggle._IsChecked = true;
        Assert.Equal(0, switchedOn);

        toggle._IsChecked = false;
        toggle._IsChecked = false;
        Assert.Equal(1, switchedOff);

        toggle._IsChecked = true;
        Assert.Equal(1, switchedOn);
    }

    [Fact]
    public void ContextMenuEntry_ShowsItsTitleShortcutAndState()
    {
        MenuDescriptor entry = new MenuDescriptor { Title = "&Open && Run", ShortcutText = "Ctrl+O", IsEnabled = false };

        Assert.Equal("Open & Run", entry.DisplayTitle);
        Assert.True(entry.HasShortcut);
        Assert.True(entry.IsDimmed);
        Assert.False(entry.IsSeparator);
        Assert.True(new MenuDescriptor { Kind = App.Views.MenuItemKind.Separator }.IsSeparator);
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
