using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using LibreHardwareMonitor.PawnIo;
using Xunit;

public class TuningTests
{
    [Fact]
    public async System.Threading.Tasks.Task CurveOptimizer_PerCoreEditsAreClampedAppliedAndReadBack()
    {
        using TempFolder temp = new TempFolder();
        temp.Point(() => AutoStartStrategyStore.StrategyFile, path => AutoStartStrategyStore.StrategyFile = path, "auto-start-strategy.txt");
        AmdPboTuningRunner runner = new AmdPboTuningRunner(new RyzenSmu(2), () => "test");
        AutoTuningViewModel tuner = new AutoTuningViewModel(runner, new NullSession(), new BiosWriterUnavailable());

        tuner.Cores[1].Value = -45;
        tuner.Cores[0].Value = 12;

        Assert.Equal(-30, tuner.Cores[1].Value);
        Assert.Equal("Core 0: 12", await runner.ReadCoreStatusAsync(0, default));
        Assert.Equal("Core 1: -30", await runner.ReadCoreStatusAsync(1, default));
        Assert.Equal("Applied and read back: 12, -30", tuner.CoSessionResult);
    }

    [Fact]
    public void CurveOptimizer_StartStrategyIsKeptAndClamped()
    {
        using TempFolder temp = new TempFolder();
        File.WriteAllText(temp.Point(() => AutoStartStrategyStore.StrategyFile, path => AutoStartStrategyStore.StrategyFile = path, "auto-start-strategy.txt"), "7");
        AutoTuningViewModel tuner = new AutoTuningViewModel(null, new NullSession(), new BiosWriterUnavailable());
        Assert.Equal(2, tuner.SelectedAutoStartStrategy);

        tuner.SelectedAutoStartStrategy = -4;
        Assert.Equal(0, new AutoTuningViewModel(null, new NullSession(), new BiosWriterUnavailable()).SelectedAutoStartStrategy);
    }

    private const string CapturedPlan =
        "Power Scheme GUID: 381b4222-f694-41f0-9685-ff5bb260df2e  (Balanced)\r\n" +
        "  GUID Alias: SCHEME_BALANCED\r\n" +
        "  Subgroup GUID: 0012ee47-9041-4b5d-9b77-535fba8b1442  (Hard disk)\r\n" +
        "    GUID Alias: SUB_DISK\r\n" +
        "    Power Setting GUID: 6738e2c4-e8a5-4a42-b16a-e040e769756e  (Turn off hard disk after)\r\n" +
        "      GUID Alias: DISKIDLE\r\n" +
        "      Minimum Possible Setting: 0x00000000\r\n" +
        "      Maximum Possible Setting: 0xffffffff\r\n" +
        "      Possible Settings increment: 0x00000001\r\n" +
        "      Possible Settings units: Seconds\r\n" +
        "    Current AC Power Setting Index: 0x000004b0\r\n" +
        "    Current DC Power Setting Index: 0x00000258\r\n" +
        "\r\n" +
        "  Subgroup GUID: 2a737441-1930-4402-8d77-b2bebba308a3  (USB settings)\r\n" +
        "    Power Setting GUID: 48e6b7a6-50f5-4782-a5d4-53bb8f07e226  (USB selective suspend setting)\r\n" +
        "      Possible Setting Index: 000\r\n" +
        "      Possible Setting Friendly Name: Disabled\r\n" +
        "      Possible Setting Index: 001\r\n" +
        "      Possible Setting Friendly Name: Enabled\r\n" +
        "    Current AC Power Setting Index: 0x00000001\r\n" +
        "    Current DC Power Setting Index: 0x00000000\r\n";

    [Fact]
    public async System.Threading.Tasks.Task PowerPlanAnalysis_ReadsTheActivePlanIntoSections()
    {
        AnalysisViewModel analysis = new AnalysisViewModel(new ReadingLoader(_ => CapturedPlan));
        Assert.Equal("Analyze the active plan", analysis.StartAnalysisButtonText);

        await analysis.StartAnalysisAsync();

        Assert.Equal("Balanced", analysis.Summary.PowerPlanTitle);
        Assert.Equal(new[] { "Hard disk", "USB settings" }, analysis.Sections.Select(x => x.Title));
        Assert.Equal("SUB_DISK", analysis.Sections[0].Description);
        Assert.False(analysis.Sections[1].HasDescription);
        EvidenceRow disk = Assert.Single(analysis.Sections[0].Findings);
        Assert.Equal(("Turn off hard disk after", "1200 Seconds", "On battery: 600 Seconds"), (disk.Title, disk.Value, disk.Detail));
        EvidenceRow usb = Assert.Single(analysis.Sections[1].Findings);
        Assert.Equal(("Enabled", "On battery: Disabled"), (usb.Value, usb.Detail));
        Assert.True(analysis.HasData && analysis.IsContentVisible && analysis.IsAnalysisIdle);
        Assert.Equal("Analyze again", analysis.StartAnalysisButtonText);

        AnalysisViewModel failed = new AnalysisViewModel(new ReadingLoader(_ => "Invalid Parameters"));
        await failed.StartAnalysisAsync();
        Assert.Equal((true, false, false), (failed.HasError, failed.IsContentVisible, failed.HasData));
    }

    [Fact]
    public void BottleneckEstimate_NamesTheWeakerPartForTwoSetups()
    {
        BottleneckViewModel estimate = new BottleneckViewModel();
        estimate.SelectedResolution = estimate.ResolutionPresets.Single(x => x.Width == 1920);
        estimate.SelectedCpu = estimate.CpuOptions.Single(x => x.Name == "AMD Ryzen 7 5800X3D");
        estimate.SelectedGpu = estimate.GpuOptions.Single(x => x.Name == "NVIDIA GeForce RTX 3060");
        Assert.Equal((42, "42% GPU bottleneck"), (estimate.BottleneckPercent, estimate.BottleneckMainText));

        estimate.SelectedCpu = estimate.CpuOptions.Single(x => x.Name == "Intel Core i3-10100");
        estimate.SelectedGpu = estimate.GpuOptions.Single(x => x.Name == "NVIDIA GeForce RTX 4090");
        estimate.SelectedResolution = estimate.ResolutionPresets.Single(x => x.Width < 0);
        Assert.True(estimate.IsCustomResolution);
        Assert.False(estimate.AnalyzeFinished);
        estimate.CustomWidth = "3840";
        estimate.CustomHeight = "2160";
        Assert.True(estimate.AnalyzeFinished);
        Assert.Equal((18, "18% CPU bottleneck"), (estimate.BottleneckPercent, estimate.BottleneckMainText));
        Assert.Equal("Intel Core i3-10100 + NVIDIA GeForce RTX 4090 @ 3840 x 2160", estimate.SelectionSummary);

        Assert.Equal("Intel Core i5-12400", HardwareInfoService.Find(estimate.CpuOptions, "12th Gen Intel(R) Core(TM) i5-12400").Name);
    }

    [Fact]
    public void SpeedTest_RunsAreTimedAndTheStatisticsStayCurrent()
    {
        BenchmarkSeries series = new BenchmarkSeries { SelectedClickCount = 3 };
        List<string> changes = new List<string>();
        series.PropertyChanged += (_, e) => changes.Add(e.PropertyName);

        for (int click = 0; click < 3; click++)
        {
            series.Start.Execute(null);
            Assert.Equal(click < 2 ? (2 - click) + " clicks left" : "", series.ClickCountLeftText);
        }

        Assert.Equal("1", series.CountS);
        Assert.Contains(string.Empty, changes);
        series.Values.Add(series.Values[0] + 2);
        Assert.Equal(Math.Sqrt(2), series.StdDev, 10);

        series.ReloadCommand.Execute(null);
        Assert.False(series.HasValues);
    }

    [Fact]
    public async System.Threading.Tasks.Task SystemBenchmark_RunsAreKeptWithTheirSubmissionJournal()
    {
        using TempFolder temp = new TempFolder();
        string folder = temp.Path;
        BackendClient client = new BackendClient(new JournalStore(Path.Combine(folder, "journal.json")));
        BenchmarkViewModel benchmark = new BenchmarkViewModel(Path.Combine(folder, "runs"), client);
        BenchmarkReport report = await benchmark.RunAsync(TimeSpan.FromMilliseconds(50), default);
        Assert.True(report.Score.Cpu > 0);
        client.SetFlag(report.RunId, true, new SubmissionInfo { SubmissionId = "s1" });

        BackendClient reread = new BackendClient(new JournalStore(Path.Combine(folder, "journal.json")));
        BenchmarkTest row = Assert.Single(new BenchmarkViewModel(Path.Combine(folder, "runs"), reread).Tests);
        Assert.Equal((true, false, true), (row.IsUploaded, row.IsPublished, row.IsPublicationActionVisible));
        Assert.Equal(("s1", App.Views.SubmissionStatus.Uploaded), (reread.GetProvider(report.RunId).SubmissionId, reread.GetProvider(report.RunId).Status));
    }
}
