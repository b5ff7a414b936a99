using System;
using System.Diagnostics;
using System.IO;
using System.Linq;
using System.Threading;
using App.Views;
using Xunit;

public class ProcessRulesTests : IDisposable
{
    private readonly TempFolder temp = new TempFolder();

    private readonly System.Collections.Generic.List<CpuCoreInfo2> cores = CpuTopology.cores;

    private string folder => temp.Path;

    /// <summary>
    /// The rules' editors read a processor of two threads on a performance core and one efficiency core.
    /// </summary>
    public ProcessRulesTests() => CpuTopology.cores =
    [
        new CpuCoreInfo2 { Number = 0, Core = 0, Thread = 0 },
        new CpuCoreInfo2 { Number = 1, Core = 0, Thread = 1 },
        new CpuCoreInfo2 { Number = 2, Core = 1, Thread = 0, IsECore = true },
    ];

    public void Dispose()
    {
        CpuTopology.cores = cores;
        temp.Dispose();
    }

    private static void WaitFor(Func<bool> condition)
    {
        for (int i = 0; i < 100 && !condition(); i++)
            Thread.Sleep(100);
        Assert.True(condition());
    }

    [Fact]
    public void RuleList_OpeningThePanelListsRunningProgramsAndAnAddedRuleIsKeptUntilDeleted()
    {
        ProcessMonitorViewModel list = new ProcessMonitorViewModel(folder);
        Assert.False(list.HasProcesses);

        list.IsAddProcessVisible = true;
        Assert.Equal(GameSource.RunningProcesses, list.AddMode);
        string self = Process.GetCurrentProcess().ProcessName;
        WaitFor(() => list.RunningProcesses.ToList().Any(row => row.Name == self));
        ProcessEntry row = list.RunningProcesses.First(entry => entry.Name == self);
        row.AddCommand.Execute(null);

        Assert.True(row.IsAdded);
        Assert.False(row.AddCommand.CanExecute(null));
        Assert.Equal(row.ExeName, Assert.Single(list.Processes).ExeName);
        Assert.Same(list.Processes[0], list.SelectedProcess);
        Assert.True(list.SelectedProcess.Enabled);

        ProcessMonitorViewModel reopened = new ProcessMonitorViewModel(folder);
        Assert.Equal(row.ExeName, Assert.Single(reopened.Processes).ExeName);
        Assert.Equal(self, reopened.Processes[0].Name);

        reopened.DeleteProcessCommand.Execute(reopened.Processes[0]);
        Assert.Empty(reopened.Processes);
        Assert.Null(reopened.SelectedProcess);
        Assert.Empty(new ProcessMonitorViewModel(folder).Processes);
    }

    [Fact]
    public void RuleList_AddModeOpensThePanelAndAManualNameBecomesOneRule()
    {
        ProcessMonitorViewModel list = new ProcessMonitorViewModel(folder);

        list.SetAddModeCommand.Execute("Manual");
        Assert.Equal(GameSource.Manual, list.AddMode);
        Assert.True(list.IsAddProcessVisible);

        list.ManualExeNameOrPath = " game ";
        list.AddManualCommand.Execute(null);
        list.ManualExeNameOrPath = "GAME.exe";
        list.AddManualCommand.Execute(null);

        Assert.Equal("game.exe", Assert.Single(list.Processes).ExeName);
        Assert.Equal("game.exe", list.SelectedProcess.Title);
        Assert.Equal(string.Empty, list.ManualExeNameOrPath);
    }

    [Fact]
    public void GameSearch_FindsTheLargestProgramAsDeepAsTheGameFolderGoes()
    {
        string deep = Path.Combine(folder, "bin", "win64", "shipping");
        Directory.CreateDirectory(deep);
        File.WriteAllBytes(Path.Combine(folder, "bin", "crashhandler.exe"), new byte[10]);
        File.WriteAllBytes(Path.Combine(deep, "game.exe"), new byte[100]);
        Assert.Equal(Path.Combine(deep, "game.exe"), ProcessMonitorViewModel.LargestExe(folder));
    }

    [Fact]
    public void RuleEditor_EditsAreWrittenIntoTheRuleAndReadBack()
    {
        ProcessMonitorViewModel list = new ProcessMonitorViewModel(folder);
        list.ManualExeNameOrPath = "game";
        list.AddManualCommand.Execute(null);
        ProcessViewModel editor = list.SelectedProcess;

        editor.SelectedPriorityPreset = PriorityPreset.All.First(preset => preset.Title == "Performance");
        Assert.Contains(AffinityPresetOption.PerformanceCores, editor.AvailableAffinityPresets);
        editor.AffinityPreset = AffinityPresetOption.PerformanceCores;
        Assert.Equal(new[] { 0, 1 }, editor.AffinityCores.Where(core => core.IsSelected).Select(core => core.Index));
        editor.AffinityCores[1].IsSelected = false;
        editor.AffinityDelaySeconds = -5;
        editor.GameName = "Game";
        editor.ClearRamCache = true;
        editor.AddStartActionCommand.Execute(null);
        editor.OnStartActions[0].ProcessPath = "overlay.exe";

        Assert.Equal(0, editor.AffinityDelaySeconds);
        Assert.Equal("High", editor.SelectedCpuPriority.DisplayName);
        Assert.Equal(0x80, editor.SelectedCpuPriority.Value);

        ProcessViewModel reread = new ProcessMonitorViewModel(folder).Processes.Single();
        Assert.Equal("Game.exe", reread.Title);
        Assert.Equal("0x00000080", reread.SelectedCpuPriority.RegistryValue);
        Assert.Equal("3", reread.SelectedIoPriority.RegistryValue);
        Assert.Equal("5", reread.SelectedPagePriority.RegistryValue);
        Assert.Same(AffinityPresetOption.Custom, reread.AffinityPreset);
        Assert.Equal(new[] { 0 }, reread.AffinityCores.Where(core => core.IsSelected).Select(core => core.Index));
        Assert.True(reread.ClearRamCache);
        Assert.Equal("overlay.exe", Assert.Single(reread.OnStartActions).ProcessPath);
        Assert.True(reread.OnStartActions[0].StartProcess);
    }

    [Fact]
    public void RuleEditor_PasteCopiesPrioritiesAffinityAndActionsFromAnotherRule()
    {
        ProcessMonitorViewModel list = new ProcessMonitorViewModel(folder);
        list.ManualExeNameOrPath = "first";
        list.AddManualCommand.Execute(null);
        list.ManualExeNameOrPath = "second";
        list.AddManualCommand.Execute(null);
        ProcessViewModel first = list.Processes[0];
        ProcessViewModel second = list.Processes[1];
        first.SelectedPriorityPreset = PriorityPreset.All.First(preset => preset.Title == "Background");
        first.AffinityPreset = AffinityPresetOption.OneThreadPerCore;
        first.AffinityDelaySeconds = 3;
        first.AddExitActionCommand.Execute(null);
        first.OnExitActions[0].ProcessPath = "launcher.exe";

        first.CopyAllSettingsCommand.Execute(null);
        second.PasteAllSettingsCommand.Execute(null);
        second.OnExitActions[0].ProcessPath = "other.exe";

        Assert.Same(first.SelectedIoPriority, second.SelectedIoPriority);
        Assert.Same(AffinityPresetOption.OneThreadPerCore, second.AffinityPreset);
        Assert.Equal(new[] { 0, 2 }, second.AffinityCores.Where(core => core.IsSelected).Select(core => core.Index));
        Assert.Equal(3, second.AffinityDelaySeconds);
        Assert.Equal("launcher.exe", first.OnExitActions[0].ProcessPath);
        Assert.Equal("other.exe", new ProcessMonitorViewModel(folder).Processes[1].OnExitActions[0].ProcessPath);
    }

    [Fact]
    public void ProcessWatcher_AProgramStartedWithAnEnabledRuleGetsItsAffinity()
    {
        ProcessMonitorViewModel list = new ProcessMonitorViewModel(folder);
        list.ManualExeNameOrPath = "sleep";
        list.AddManualCommand.Execute(null);
        list.SelectedProcess.AffinityPreset = AffinityPresetOption.Custom;
        list.SelectedProcess.AffinityCores[0].IsSelected = true;
        Thread.Sleep(1500);

        using Process sleep = Process.Start("/bin/sleep", "10");
        try
        {
            WaitFor(() =>
            {
                sleep.Refresh();
                return sleep.ProcessorAffinity == (IntPtr)1;
            });
        }
        finally
        {
            sleep.Kill();
        }
    }
}
