/*
 * The per-program launch options that Windows keeps under HKLM\SOFTWARE\Microsoft\Windows NT\
 * CurrentVersion\Image File Execution Options, in the 64-bit view and under WOW6432Node: Debugger,
 * GlobalFlag, MitigationOptions (or MitigationAuditOptions in audit mode), the PerfOptions subkey,
 * and the program's SilentProcessExit key beside it.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading;
using System.Threading.Tasks;
using App.Views;
using Microsoft.Win32;

public sealed class ImageFileExecutionOptionsStore : IStoreCatalog
{
    private const string OptionsKey = "Image File Execution Options";
    private const string SilentExitKey = "SilentProcessExit";
    private const ulong SilentExitFlag = 0x200;

    /// <summary>The key of a program's entry, as Registry Editor names it.</summary>
    internal static string RegistryPath(string name, bool wow) => @"HKEY_LOCAL_MACHINE\" + KeyPath(OptionsKey, null, wow) + @"\" + name;

    public Task<IReadOnlyList<ImageFileExecutionOptions>> ListItemsAsync(CancellationToken cancellationToken) => Task.Run<IReadOnlyList<ImageFileExecutionOptions>>(() =>
    {
        List<ImageFileExecutionOptions> items = new List<ImageFileExecutionOptions>();
        foreach (bool wow in new[] { false, true })
        {
            using RegistryKey key = LocalMachine().OpenSubKey(KeyPath(OptionsKey, null, wow));
            items.AddRange((key?.GetSubKeyNames() ?? new string[0]).Select(name => Read(name, wow)).Where(item => item != null));
        }
        return items;
    }, cancellationToken);

    public Task<ImageFileExecutionOptions> FindItemAsync(string name, bool wow, CancellationToken cancellationToken) => Task.Run(() => Read(name, wow), cancellationToken);

    public Task SaveItemAsync(ImageFileExecutionOptions entry, CancellationToken cancellationToken) => Task.Run(() => Write(entry), cancellationToken);

    public Task RemoveItemAsync(string name, bool wow, CancellationToken cancellationToken) => Task.Run(() => Remove(name, wow), cancellationToken);

    /// <summary>
    /// Writes the entry, and removes the one it was loaded from when its name or view has changed.
    /// </summary>
    public Task<ImageFileExecutionOptions> UpdateItemAsync(ImageFileExecutionOptions entry, string originalName, bool originalWow, CancellationToken cancellationToken) => Task.Run(() =>
    {
        Write(entry);
        if (!string.IsNullOrEmpty(originalName) && (originalWow != entry.IsFromWow6432Node || !originalName.Equals(entry.ExecutableName, StringComparison.OrdinalIgnoreCase)))
        {
            Remove(originalName, originalWow);
        }
        return Read(entry.ExecutableName, entry.IsFromWow6432Node);
    }, cancellationToken);

    private static RegistryKey LocalMachine() => RegistryKey.OpenBaseKey(RegistryHive.LocalMachine, RegistryView.Registry64);

    /// <summary>
    /// The key under SOFTWARE (or SOFTWARE\WOW6432Node) for a program name; with no name, the key
    /// that holds them all.
    /// </summary>
    private static string KeyPath(string key, string name, bool wow)
    {
        if (name != null && (name.Trim().Length == 0 || name.Contains('\\')))
        {
            throw new ArgumentException("\"" + name + "\" is not a program's file name.");
        }
        return @"SOFTWARE\" + (wow ? @"WOW6432Node\" : "") + @"Microsoft\Windows NT\CurrentVersion\" + key + (name == null ? "" : @"\" + name);
    }

    private static ImageFileExecutionOptions Read(string name, bool wow)
    {
        using RegistryKey key = LocalMachine().OpenSubKey(KeyPath(OptionsKey, name, wow));
        if (key == null)
        {
            return null;
        }
        using RegistryKey perf = key.OpenSubKey("PerfOptions");
        using RegistryKey exit = LocalMachine().OpenSubKey(KeyPath(SilentExitKey, name, wow));
        ulong enforced = ToUInt64(key.GetValue("MitigationOptions"));
        ulong audited = ToUInt64(key.GetValue("MitigationAuditOptions"));
        object globalFlag = key.GetValue("GlobalFlag");
        return new ImageFileExecutionOptions
        {
            ExecutableName = name,
            IsFromWow6432Node = wow,
            Debugger = key.GetValue("Debugger") as string,
            GlobalFlag = globalFlag == null ? null : ToUInt64(globalFlag),
            Mitigations = ReadMitigations(enforced != 0 ? enforced : audited, enforced == 0 && audited != 0),
            PerfOptions = new PerfSettings
            {
                CpuPriority = perf?.GetValue("CpuPriorityClass")?.ToString(),
                IoPriority = perf?.GetValue("IoPriority")?.ToString(),
                PagePriority = perf?.GetValue("PagePriority")?.ToString(),
            },
            SilentExit = new SilentExitOptions
            {
                IsEnabled = exit != null,
                ReportingMode = exit?.GetValue("ReportingMode") as int?,
                MonitorProcess = exit?.GetValue("MonitorProcess") as string,
                DumpFolder = exit?.GetValue("LocalDumpFolder") as string,
            },
        };
    }

    private static void Write(ImageFileExecutionOptions entry)
    {
        string name = entry.ExecutableName;
        bool wow = entry.IsFromWow6432Node;
        bool silentExit = entry.SilentExit?.IsEnabled == true;
        ulong? globalFlag = silentExit ? (entry.GlobalFlag ?? 0) | SilentExitFlag : entry.GlobalFlag;
        bool audit = entry.Mitigations?.AuditOnly == true;
        using (RegistryKey key = LocalMachine().CreateSubKey(KeyPath(OptionsKey, name, wow), true))
        {
            object enforced = key.GetValue("MitigationOptions"), audited = key.GetValue("MitigationAuditOptions");
            object mitigations = MitigationValue(ToUInt64(enforced) != 0 || audited == null ? enforced : audited, entry.Mitigations);
            RegistryValueKind kind = mitigations is byte[] ? RegistryValueKind.Binary : RegistryValueKind.QWord;
            SetOrDelete(key, "Debugger", Text(entry.Debugger), RegistryValueKind.String);
            SetOrDelete(key, "GlobalFlag", globalFlag == null ? null : (int)(uint)globalFlag.Value, RegistryValueKind.DWord);
            SetOrDelete(key, "MitigationOptions", audit ? null : mitigations, kind);
            SetOrDelete(key, "MitigationAuditOptions", audit ? mitigations : null, kind);
            PerfSettings perf = entry.PerfOptions;
            if (string.IsNullOrEmpty(perf?.CpuPriority) && string.IsNullOrEmpty(perf?.IoPriority) && string.IsNullOrEmpty(perf?.PagePriority))
            {
                key.DeleteSubKeyTree("PerfOptions", false);
            }
            else
            {
                using RegistryKey perfKey = key.CreateSubKey("PerfOptions", true);
                SetOrDelete(perfKey, "CpuPriorityClass", Dword(perf.CpuPriority), RegistryValueKind.DWord);
                SetOrDelete(perfKey, "IoPriority", Dword(perf.IoPriority), RegistryValueKind.DWord);
                SetOrDelete(perfKey, "PagePriority", Dword(perf.PagePriority), RegistryValueKind.DWord);
            }
        }
        if (!silentExit)
        {
            LocalMachine().DeleteSubKeyTree(KeyPath(SilentExitKey, name, wow), false);
            return;
        }
        using RegistryKey exit = LocalMachine().CreateSubKey(KeyPath(SilentExitKey, name, wow), true);
        SetOrDelete(exit, "ReportingMode", entry.SilentExit.ReportingMode, RegistryValueKind.DWord);
        SetOrDelete(exit, "MonitorProcess", Text(entry.SilentExit.MonitorProcess), RegistryValueKind.String);
        SetOrDelete(exit, "LocalDumpFolder", Text(entry.SilentExit.DumpFolder), RegistryValueKind.String);
    }

    private static void Remove(string name, bool wow)
    {
        LocalMachine().DeleteSubKeyTree(KeyPath(OptionsKey, name, wow), false);
        LocalMachine().DeleteSubKeyTree(KeyPath(SilentExitKey, name, wow), false);
    }

    private static void SetOrDelete(RegistryKey key, string name, object value, RegistryValueKind kind)
    {
        if (value == null)
        {
            key.DeleteValue(name, false);
        }
        else
        {
            key.SetValue(name, value, kind);
        }
    }

    private static string Text(string value) => string.IsNullOrWhiteSpace(value) ? null : value;

    private static object Dword(string value) => string.IsNullOrEmpty(value) ? null : int.Parse(value);

    /// <summary>A DWORD, a QWORD, the first eight bytes of a binary value, or hexadecimal text.</summary>
    private static ulong ToUInt64(object value) => value switch
    {
        int dword => (uint)dword,
        long qword => (ulong)qword,
        byte[] bytes => BitConverter.ToUInt64(bytes.Concat(new byte[8]).Take(8).ToArray(), 0),
        string text => ProcessOptionsViewModel.ParseGlobalFlag(text) ?? 0,
        _ => 0,
    };

    /// <summary>
    /// The PROCESS_CREATION_MITIGATION_POLICY bits: DEP (with ATL thunk emulation unless it is
    /// disabled) and SEHOP in the low bits, then one "always on" bit in each four-bit field.
    /// </summary>
    private static ulong MitigationBits(MitigationOptions options) =>
        (options.DepEnable ? (options.DepAtlThunkDisable ? 0x1UL : 0x3UL) : 0) | (options.SehopEnable ? 0x4UL : 0)
        | AlwaysOn(options.ForceRelocateImages, 8) | AlwaysOn(options.BottomUpAslr, 16) | AlwaysOn(options.HighEntropyAslr, 20)
        | AlwaysOn(options.StrictHandleChecks, 24) | AlwaysOn(options.DisableWin32k, 28) | AlwaysOn(options.DisableExtensionPoints, 32)
        | AlwaysOn(options.DisableDynamicCode, 36) | AlwaysOn(options.ControlFlowGuard, 40);

    /// <summary>
    /// The value to write over the old one (the value Read showed): the edited switches, a checked
    /// one setting its whole field to always on, over the old bits that the editor doesn't show and
    /// the bytes past the first eight of a binary value; null where nothing is left.
    /// </summary>
    internal static object MitigationValue(object old, MitigationOptions options)
    {
        ulong bits = ToUInt64(old), edited = options == null ? 0 : MitigationBits(options);
        bits = bits & ~(0x7UL | MitigationBits(ReadMitigations(bits, false)) | (edited & ~0x7UL) * 3) | edited;
        byte[] value = BitConverter.GetBytes(bits).Concat((old as byte[] ?? new byte[0]).Skip(8).ToArray()).ToArray();
        return value.All(b => b == 0) ? null : old is byte[] ? value : (long)bits;
    }

    private static ulong AlwaysOn(bool on, int shift) => on ? 1UL << shift : 0;

    private static bool IsAlwaysOn(ulong bits, int shift) => ((bits >> shift) & 0x3) == 1;

    private static MitigationOptions ReadMitigations(ulong bits, bool auditOnly) => new MitigationOptions
    {
        DepEnable = (bits & 0x1) != 0,
        DepAtlThunkDisable = (bits & 0x1) != 0 && (bits & 0x2) == 0,
        SehopEnable = (bits & 0x4) != 0,
        ForceRelocateImages = IsAlwaysOn(bits, 8),
        BottomUpAslr = IsAlwaysOn(bits, 16),
        HighEntropyAslr = IsAlwaysOn(bits, 20),
        StrictHandleChecks = IsAlwaysOn(bits, 24),
        DisableWin32k = IsAlwaysOn(bits, 28),
        DisableExtensionPoints = IsAlwaysOn(bits, 32),
        DisableDynamicCode = IsAlwaysOn(bits, 36),
        ControlFlowGuard = IsAlwaysOn(bits, 40),
        AuditOnly = auditOnly,
    };
}
