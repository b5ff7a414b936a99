using System;
using System.Collections.Generic;
using System.IO;
using LibreHardwareMonitor.PawnIo;
using Xunit;

public class TuningTests
{
    [Fact]
    public void CurveOptimizer_PerCoreEditsAreClampedAppliedAndReadBack()
    {
        AmdPboTuningRunner runner = new AmdPboTuningRunner(new RyzenSmu(2), () => "test");
        AutoTuningViewModel tuner = new AutoTuningViewModel(runner, new NullSession(), new BiosWriterUnavailable());
        List<string> changes = new List<string>();
        tuner.PropertyChanged += (_, e) => changes.Add(e.PropertyName);

        tuner.Cores[1].Value = -45;

        Assert.Equal(-30, tuner.Cores[1].Value);
        Assert.Equal("Core 1: -30", runner.ReadCoreStatusAsync(1, default).Result);
        Assert.Equal("Applied and read back: 0, -30", tuner.CoSessionResult);
        Assert.Contains(string.Empty, changes);

        for (int read = 0; read < 2; read++)
        {
            tuner.AllCoreValue = -5;
            tuner.AllCoreValue = null;
            Assert.True(tuner.CanRunCoDiagnostic);
        }
    }

    [Fact]
    public void CurveOptimizer_StartStrategyIsKeptAndClamped()
    {
        string file = Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.LocalApplicationData), "Program", "auto-start-strategy.txt");
        string saved = File.Exists(file) ? File.ReadAllText(file) : null;
        try
        {
            Directory.CreateDirectory(Path.GetDirectoryName(file));
            File.WriteAllText(file, "7");
            AutoTuningViewModel tuner = new AutoTuningViewModel(null, new NullSession(), new BiosWriterUnavailable());
            Assert.Equal(2, tuner.SelectedAutoStartStrategy);

            tuner.SelectedAutoStartStrategy = -4;
            Assert.Equal(0, new AutoTuningViewModel(null, new NullSession(), new BiosWriterUnavailable()).SelectedAutoStartStrategy);
        }
        finally
        {
            if (saved == null)
                File.Delete(file);
            else
                File.WriteAllText(file, saved);
        }
    }
}
