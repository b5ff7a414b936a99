using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.IO;
using System.Linq;
using Xunit;

public class MaintenanceTests
{
    private static string Touch(string root, string name, int daysOld)
    {
        string path = Path.Combine(root, name);
        Directory.CreateDirectory(Path.GetDirectoryName(path));
        File.WriteAllText(path, "x");
        File.SetLastWriteTime(path, DateTime.Now.AddDays(-daysOld));
        return path;
    }

    [Fact]
    public async System.Threading.Tasks.Task CleanUp_RuleDeletesOldMatchingFilesOnly()
    {
        using TempFolder temp = new TempFolder();
        string root = temp.Path;
        string old = Touch(root, "old.tmp", 10);
        string nested = Touch(root, Path.Combine("sub", "deep", "nested.tmp"), 10);
        string recent = Touch(root, "recent.tmp", 0);
        string excluded = Touch(root, "keep.tmp", 10);
        string other = Touch(root, "other.log", 10);
        CleanUpTool tool = new CleanUpTool(new CleanupRuleDefinition
        {
            Name = "Temp",
            Paths = new List<string> { root },
            SearchPattern = "*.tmp",
            IncludeInsideFolders = true,
            MinAgeDays = 5,
            ExcludePatterns = new List<string> { "keep*" },
            DeleteEmptyDirectories = true
        });

        Assert.True(await tool.Run());

        Assert.False(File.Exists(old));
        Assert.False(Directory.Exists(Path.Combine(root, "sub")));
        Assert.True(File.Exists(recent) && File.Exists(excluded) && File.Exists(other));
        Assert.Equal(root, Assert.Single(tool.PathDetails).Path);
    }

    [Fact]
    public async System.Threading.Tasks.Task CleanUp_RuleWaitsUntilItsProgramsAreClosed()
    {
        using TempFolder temp = new TempFolder();
        string root = temp.Path;
        string file = Touch(root, "cache.bin", 10);
        string running = Process.GetCurrentProcess().ProcessName;
        CleanUpTool tool = new CleanUpTool(new CleanupRuleDefinition { Name = "Cache", Paths = new List<string> { root }, RequiredProcessesClosed = new List<string> { running + ".exe" } });

        Assert.False(await tool.Run());

        Assert.True(File.Exists(file));
        Assert.Equal("Close " + running + ".exe first.", tool.Status);
    }

    private const string Profile = "{{\"schemaVersion\":1,\"capturedAtUtc\":\"2024-01-01T00:00:00Z\",\"sections\":[{{\"kind\":0,\"state\":0,\"entries\":[{0}]}}]}}";

    private static string Setting(string id, string value) => "{\"id\":\"" + id + "\",\"name\":\"" + id + "\",\"value\":\"" + value + "\"}";

    [Fact]
    public async System.Threading.Tasks.Task Profiles_SnapshotIsSavedAndReadBack()
    {
        using TempFolder temp = new TempFolder();
        temp.Point(() => CloudState.Folder, folder => CloudState.Folder = folder, "Profiles");
        SystemRestoreViewModel restore = new SystemRestoreViewModel();

        await restore.TakeSnapshotAsync();

        CloudFileItem profile = Assert.Single(restore.LocalProfiles);
        ProbeReport processes = profile.cloudState.Sections.Single(section => section.Kind == App.Views.ScanCategory.RunningProcesses);
        Assert.Equal(ProbeState.Succeeded, processes.State);
        Assert.Contains(processes.Entries, entry => entry.FieldId == Process.GetCurrentProcess().ProcessName);
        Assert.Equal("1 saved", restore.LocalCount);
        Assert.Equal(profile.Name, Assert.Single(new ProfileImportViewModel().LocalProfiles).Name);
    }

    [Fact]
    public async System.Threading.Tasks.Task Profiles_ImportAndCompareSideBySide()
    {
        using TempFolder temp = new TempFolder();
        temp.Point(() => CloudState.Folder, folder => CloudState.Folder = folder, "Profiles");
        string source = Directory.CreateDirectory(Path.Combine(temp.Path, "source")).FullName;
        File.WriteAllText(Path.Combine(source, "A.json"), string.Format(Profile, Setting("build", "19045") + "," + Setting("edition", "Home") + "," + Setting("old", "1") + "," + Setting("same", "x")));
        File.WriteAllText(Path.Combine(source, "B.json"), string.Format(Profile, Setting("build", "22631") + "," + Setting("edition", "Pro") + "," + Setting("new", "2") + "," + Setting("extra", "3") + "," + Setting("more", "4") + "," + Setting("same", "x")));
        File.WriteAllText(Path.Combine(source, "C.json"), "{}");
        SystemRestoreViewModel restore = new SystemRestoreViewModel();

        foreach (string name in new[] { "A", "B", "C" })
        {
            await restore.ImportFileAsync(Path.Combine(source, name + ".json"));
        }
        Assert.Equal("This is not a settings profile.", restore.StatusText);
        Assert.Equal(new[] { "A", "B" }, restore.LocalProfiles.Select(profile => profile.Name));

        restore.EnterComparisonCommand.Execute(null);
        foreach (ProfileListItem point in restore.ComparisonPoints.Where(point => !point.IsCurrent))
        {
            point.ToggleSelectionCommand.Execute(null);
        }
        Assert.True(restore.CanStartComparison);
        await restore.StartComparisonAsync();

        Assert.Equal((3, 1, 2), (restore.ComparisonAddedCount, restore.ComparisonRemovedCount, restore.ComparisonChangedCount));
        Assert.Equal(new[] { "19045", "22631" }, restore.HistoryElements.Single(row => row.Name == "build").Values.Select(cell => cell.DisplayValue));
        Assert.Equal(8, restore.HistoryElements.Count);
        restore.ShowOnlyDifferences = true;
        Assert.Equal(7, restore.HistoryElements.Count);
        restore.HistoryElements[0].ToggleHeaderCommand.Execute(null);
        Assert.Single(restore.HistoryElements);
    }

    [Fact]
    public async System.Threading.Tasks.Task RestorePoints_AFailedDeleteKeepsTheRowAndSaysWhy()
    {
        using TempFolder temp = new TempFolder();
        temp.Point(() => CloudState.Folder, folder => CloudState.Folder = folder, "Profiles");
        SystemRestoreViewModel restore = new SystemRestoreViewModel();
        while (restore.IsWindowsRestoreLoading)
        {
            await System.Threading.Tasks.Task.Delay(10);
        }
        Assert.False(restore.IsSystemRestoreReady);
        RestorePointItem point = new RestorePointItem(restore, 3, "Before drivers", "1/2/2024", "Settings changed");
        restore.WindowsRestorePoints.Add(point);

        await point.DeleteAsync();

        Assert.Contains(point, restore.WindowsRestorePoints);
        Assert.Contains("srclient", restore.StatusText);
    }

    [Fact]
    public void Debloat_PowerShellSessionRunsAScriptAndReturnsItsObjects()
    {
        System.Collections.ObjectModel.Collection<System.Management.Automation.PSObject> output = PowerShellRunner.Instance.Invoke("[pscustomobject]@{ Name = 'Contoso.App'; NonRemovable = $false } | Select-Object Name, NonRemovable");

        Assert.Equal("Contoso.App", output.Single().Properties["Name"].Value);
        Assert.Equal(false, output.Single().Properties["NonRemovable"].Value);
    }
}
