using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.IO;
using System.Linq;
using System.Runtime.InteropServices;
using System.Threading;
using System.Threading.Tasks;
using Microsoft.Win32;

/// <summary>
/// Watches processes for the process rules; GetDefault hands out the one shared instance, which the
/// rule list starts. A program with an enabled rule that starts gets its priorities and, after the
/// rule's delay, its affinity; the first of its processes clears the RAM cache where the rule asks,
/// switches the power plan and runs the start actions, and the last to exit switches to the exit
/// plan and runs the exit actions.
/// </summary>
public sealed class ProcessWatcher
{
    private static readonly ProcessWatcher defaultWatcher = new ProcessWatcher();

    private readonly Dictionary<int, ProcessTarget> ruled = new Dictionary<int, ProcessTarget>();
    private HashSet<int> seen;
    private ProcessModel model;
    private Timer timer;

    public static ProcessWatcher GetDefault() => defaultWatcher;

    public void Start(ProcessModel rules)
    {
        lock (ruled)
        {
            model = rules;
            timer ??= new Timer(_ => Poll(), null, 0, 1000);
        }
    }

    private void Poll()
    {
        if (!Monitor.TryEnter(ruled))
        {
            return;
        }
        try
        {
            Process[] processes = Process.GetProcesses();
            ProcessTarget[] rules;
            lock (model.Rules)
            {
                rules = model.Rules.Where(rule => rule.Enabled).ToArray();
            }
            foreach (Process process in processes.Where(process => seen != null && !seen.Contains(process.Id)))
            {
                Try(() =>
                {
                    ProcessTarget rule = rules.FirstOrDefault(candidate => string.Equals(Path.GetFileNameWithoutExtension(candidate.ExeName), process.ProcessName, StringComparison.OrdinalIgnoreCase));
                    if (rule != null)
                    {
                        bool first = !ruled.ContainsValue(rule);
                        ruled[process.Id] = rule;
                        Apply(process, rule, first);
                    }
                });
            }
            seen = processes.Select(process => process.Id).ToHashSet();
            foreach (int id in ruled.Keys.Where(id => !seen.Contains(id)).ToList())
            {
                ProcessTarget rule = ruled[id];
                ruled.Remove(id);
                if (!ruled.ContainsValue(rule))
                {
                    Try(() => OnExit(rule));
                }
            }
        }
        finally
        {
            Monitor.Exit(ruled);
        }
    }

    /// <summary>
    /// A process that exits or refuses access as it is changed must not stop the watch.
    /// </summary>
    private static void Try(Action action)
    {
        try
        {
            action();
        }
        catch (Exception error)
        {
            Debug.WriteLine(error.Message);
        }
    }

    private static void Apply(Process process, ProcessTarget rule, bool first)
    {
        Try(() =>
        {
            if (rule.CpuPriority != null)
            {
                process.PriorityClass = (ProcessPriorityClass)ValueOf(rule.CpuPriority);
            }
            if (OperatingSystem.IsWindows())
            {
                SetInformation(process, 33, rule.IoPriority);
                SetInformation(process, 39, rule.PagePriority);
            }
        });
        if (rule.SelectedCores != null && rule.SelectedCores.Count > 0)
        {
            IntPtr mask = (IntPtr)rule.SelectedCores.Aggregate(0L, (bits, core) => bits | 1L << core);
            Task.Delay(TimeSpan.FromSeconds(rule.AffinityDelaySeconds)).ContinueWith(_ => Try(() => process.ProcessorAffinity = mask));
        }
        if (first)
        {
            if (rule.ClearRamCache && OperatingSystem.IsWindows())
            {
                // The standby list (SystemMemoryListInformation, MemoryPurgeStandbyList) needs the
                // profile-single-process privilege.
                RtlAdjustPrivilege(13, true, false, out _);
                int command = 4;
                NtSetSystemInformation(80, ref command, sizeof(int));
            }
            if (rule.PowerPlanOnStart != null)
            {
                SettingsDefaults.GetDefault().SetActive(rule.PowerPlanOnStart);
            }
            Run(rule.StartActions);
        }
    }

    private static void OnExit(ProcessTarget rule)
    {
        if (rule.PowerPlanOnExit != null)
        {
            SettingsDefaults.GetDefault().SetActive(rule.PowerPlanOnExit);
        }
        Run(rule.ExitActions);
    }

    private static void Run(IEnumerable<ActionDisplay> actions)
    {
        foreach (ActionDisplay action in (actions ?? Enumerable.Empty<ActionDisplay>()).Where(action => !string.IsNullOrWhiteSpace(action.ProcessPath)))
        {
            if (action.CloseProcess)
            {
                foreach (Process other in Process.GetProcessesByName(Path.GetFileNameWithoutExtension(action.ProcessPath)))
                {
                    Try(() => other.Kill());
                }
            }
            if (action.StartProcess)
            {
                Try(() => Process.Start(new ProcessStartInfo(action.ProcessPath, action.StartArguments ?? string.Empty) { UseShellExecute = true, WindowStyle = action.StartMinimized ? ProcessWindowStyle.Minimized : ProcessWindowStyle.Normal }));
            }
        }
    }

    /// <summary>
    /// A priority is kept as its table's RegistryValue, hexadecimal ("0x…") or decimal.
    /// </summary>
    private static int ValueOf(string value) => Convert.ToInt32(value, value.StartsWith("0x") ? 16 : 10);

    /// <summary>
    /// I/O priority (ProcessIoPriority, 33) and page priority (ProcessPagePriority, 39) are set
    /// through NtSetInformationProcess, as .NET has no member for them.
    /// </summary>
    private static void SetInformation(Process process, int informationClass, string value)
    {
        if (value != null)
        {
            int information = ValueOf(value);
            NtSetInformationProcess(process.Handle, informationClass, ref information, sizeof(int));
        }
    }

    /// <summary>
    /// Full-screen optimisations off and high-DPI awareness are Windows compatibility layers on the
    /// program's path, which Windows reads as the program starts: an enabled rule's flags are
    /// written there, and the program's other layers stay.
    /// </summary>
    public static void SetLayers(ProcessTarget rule)
    {
        if (!OperatingSystem.IsWindows() || !Path.IsPathRooted(rule.Path ?? string.Empty))
        {
            return;
        }
        using RegistryKey layers = Registry.CurrentUser.CreateSubKey(@"Software\Microsoft\Windows NT\CurrentVersion\AppCompatFlags\Layers");
        string[] ours = { "DISABLEDXMAXIMIZEDWINDOWEDMODE", "HIGHDPIAWARE" };
        List<string> kept = ((layers.GetValue(rule.Path) as string) ?? string.Empty).Split(' ', StringSplitOptions.RemoveEmptyEntries).Where(layer => layer != "~" && !ours.Contains(layer)).ToList();
        if (rule.Enabled && rule.DisableFullscreenOptimizations)
        {
            kept.Add(ours[0]);
        }
        if (rule.Enabled && rule.HighDpiAware)
        {
            kept.Add(ours[1]);
        }
        if (kept.Count == 0)
        {
            layers.DeleteValue(rule.Path, false);
        }
        else
        {
            layers.SetValue(rule.Path, "~ " + string.Join(" ", kept));
        }
    }

    [DllImport("ntdll.dll")]
    private static extern int RtlAdjustPrivilege(int privilege, bool enable, bool currentThread, out bool wasEnabled);

    [DllImport("ntdll.dll")]
    private static extern int NtSetSystemInformation(int informationClass, ref int information, int length);

    [DllImport("ntdll.dll")]
    private static extern int NtSetInformationProcess(IntPtr process, int informationClass, ref int information, int length);
}
