using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.IO;
using System.Linq;
using Xunit;

public class MaintenanceTests
{
    private static string TempFolder()
    {
        string root = Path.Combine(Path.GetTempPath(), "maintenance-" + Guid.NewGuid().ToString("N"));
        Directory.CreateDirectory(root);
        return root;
    }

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
        Assert.All(CleanupRuleDefinition.LoadShipped(), rule => Assert.False(string.IsNullOrEmpty(rule.Name) || rule.Paths.Count == 0));
        string root = TempFolder();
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
        Directory.Delete(root, true);
    }

    [Fact]
    public async System.Threading.Tasks.Task CleanUp_RuleWaitsUntilItsProgramsAreClosed()
    {
        string root = TempFolder();
        string file = Touch(root, "cache.bin", 10);
        string running = Process.GetCurrentProcess().ProcessName;
        CleanUpTool tool = new CleanUpTool(new CleanupRuleDefinition { Name = "Cache", Paths = new List<string> { root }, RequiredProcessesClosed = new List<string> { running + ".exe" } });

        Assert.False(await tool.Run());

        Assert.True(File.Exists(file));
        Assert.Equal("Close " + running + ".exe first.", tool.Status);
        Directory.Delete(root, true);
    }
}
