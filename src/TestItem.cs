/*
 * Represents one check in a list of problems that can be fixed. It holds a deferred operation, a
 * lock object, the current and run tasks, the last result, and the status text, colour, opacity
 * and visibility shown for the check. A retry gate, a progress reporter and a fix command sit
 * alongside, and the public ShouldRun field is what RunFixOnRun reports.
 */
using System;

using System.Collections.Generic;

using System.ComponentModel;

using System.Threading;

using System.Threading.Tasks;

using System.Windows;

using System.Windows.Media;

using Microsoft.Win32;



internal sealed class TestItem : ObservableModel, ProblemItem
{
    private readonly DeferredOperation operation;

    private readonly object sync;

    private Task currentTask;

    private bool? lastResult;

    /// <summary>
    /// A plain public field, so changing it raises no property notification, even though the class
    /// derives from ObservableModel.
    /// </summary>
    public bool ShouldRun;

    private string statusText;

    private SolidColorBrush statusColor;

    private double statusOpacity;

    private Visibility statusVisibility;

    private CancellationTokenSource? statusCancellation;

    private dlm.ProgressReporter progress;

    private readonly RetryGate retryGate;

    private Task runTask;

    private RelayCommand fixCommand;

    public string StatusText
    {
        get
        {
            return statusText;
        }

        set
        {
            SetProperty(ref statusText, value);
        }
    }

    public SolidColorBrush StatusColor
    {
        get
        {
            return statusColor;
        }

        set
        {
            statusColor = value;
        }
    }

    public double StatusOpacity
    {
        get
        {
            return statusOpacity;
        }

        set
        {
            statusOpacity = value;
        }
    }

    /// <summary>
    /// Get-only, so the fix action is set during construction and stays the same afterwards.
    /// </summary>
    public Action FixTask
    {
        get;
    }

    public bool RunFixOnRun
    {
        get
        {
            return ShouldRun;
        }
    }

    private const string HighPerformancePlan = "8c5e7fda-e8bf-4a96-9a85-a6e23a8c635c";
    private const string UltimatePerformancePlan = "e9a42b02-d5df-448d-aa00-03f14749eb61";

    /// <summary>
    /// A check of this machine: the operation answers the problem that it finds, or null when there
    /// is none, and fixTask mends it.
    /// </summary>
    public TestItem(DeferredOperation operation, Action fixTask)
    {
        this.operation = operation;
        this.sync = new object();
        FixTask = fixTask;
        fixCommand = new RelayCommand(async () =>
        {
            if (Fix())
            {
                await RunAsync();
            }
        });
    }

    public string Name => operation.Name;

    public RelayCommand FixCommand => fixCommand;

    /// <summary>
    /// Whether the last run found no problem; null before the first run.
    /// </summary>
    public bool? LastResult => lastResult;

    /// <summary>
    /// Runs the check (one run at a time) and shows what it found.
    /// </summary>
    public Task RunAsync()
    {
        lock (sync)
        {
            if (runTask == null || runTask.IsCompleted)
            {
                runTask = RunCheckAsync();
            }
            return runTask;
        }
    }

    private async Task RunCheckAsync()
    {
        try
        {
            string problem = await operation.RunAsync();
            lastResult = problem == null;
            StatusText = problem ?? "OK";
        }
        catch (Exception ex) when (ex is UnauthorizedAccessException || ex is System.Security.SecurityException || ex is InvalidOperationException || ex is Win32Exception)
        {
            lastResult = null;
            StatusText = "The check failed: " + ex.Message;
        }
        OnPropertyChanged(nameof(LastResult));
    }

    /// <summary>
    /// Runs the fix; false, with the reason in StatusText, when it fails.
    /// </summary>
    public bool Fix()
    {
        try
        {
            FixTask();
            return true;
        }
        catch (Exception ex) when (ex is UnauthorizedAccessException || ex is System.Security.SecurityException || ex is InvalidOperationException || ex is Win32Exception)
        {
            StatusText = "The fix failed: " + ex.Message;
            return false;
        }
    }

    /// <summary>
    /// The problems that the program checks on this machine, each with its fix: Game Mode,
    /// hardware-accelerated GPU scheduling and the active power plan.
    /// </summary>
    internal static List<TestItem> ForThisMachine() =>
    [
        RegistryCheck("Game Mode", "Game Mode is off: Windows does not favour the game in the foreground.", @"HKEY_CURRENT_USER\Software\Microsoft\GameBar", "AutoGameModeEnabled", 0, 1),
        RegistryCheck("GPU scheduling", "Hardware-accelerated GPU scheduling is off (the fix takes effect after a restart).", @"HKEY_LOCAL_MACHINE\SYSTEM\CurrentControlSet\Control\GraphicsDrivers", "HwSchMode", 1, 2),
        new TestItem(
            new DeferredOperation("Power plan", "The active power plan is not High performance.", () =>
            {
                string scheme = RegistryTweak2.Run("powercfg", "/getactivescheme");
                return Task.FromResult(scheme.Contains(HighPerformancePlan) || scheme.Contains(UltimatePerformancePlan) ? null : "The active power plan is not High performance: " + scheme.Trim());
            }),
            () => RegistryTweak2.Run("powercfg", "/setactive " + HighPerformancePlan)),
    ];

    private static TestItem RegistryCheck(string name, string problem, string key, string value, int problemValue, int fixedValue) =>
        new TestItem(
            new DeferredOperation(name, problem, () => Task.FromResult(Registry.GetValue(key, value, null) is int current && current == problemValue ? problem : null)),
            () => Registry.SetValue(key, value, fixedValue, RegistryValueKind.DWord));
}
