/*
 * How one tweak step works on this machine. By its TweakType a step is a registry value (Path is
 * the key, Key the value name, ValueFormat its kind), a scheduled task (Path; "Enabled" or
 * "Disabled"), a boot setting (Key, with Path as the boot entry, {current} by default; bcdedit) or
 * a device (Path is its instance id; "Enabled" or "Disabled"; pnputil). Each of its Values carries
 * the value types (On, Off, Default, ...) it is written for; a value named "(Delete)" removes it.
 */
using System;
using System.Diagnostics;
using System.Linq;
using System.Management;
using Microsoft.Win32;
using Microsoft.Win32.TaskScheduler;

internal sealed partial class RegistryTweak2
{
    internal ValueDescriptor ValueOf(string valueType) => Values?.FirstOrDefault(v => v.ValueTypes?.Contains(valueType) == true);

    /// <summary>
    /// The data that the value of the type writes: null where it deletes, or where the step has no
    /// such value (Off falls back on Default).
    /// </summary>
    internal string DataOf(string valueType)
    {
        ValueDescriptor value = ValueOf(valueType) ?? (valueType == "Off" ? ValueOf("Default") : null);
        return value == null || value.ValueName == SettingConstants.DeleteValue ? null : value.Value;
    }

    internal bool HasValue(string valueType) => ValueOf(valueType) != null || (valueType == "Off" && ValueOf("Default") != null);

    /// <summary>
    /// Writes the value of the type where the machine holds another.
    /// </summary>
    internal void Apply(string valueType)
    {
        if (HasValue(valueType) && !string.Equals(Read(), DataOf(valueType), StringComparison.OrdinalIgnoreCase))
        {
            Write(DataOf(valueType));
        }
    }

    /// <summary>
    /// What the machine holds now, as text; null where the value, task, setting or device is absent.
    /// </summary>
    internal string Read()
    {
        switch (TweakType)
        {
            case "Registry":
                using (RegistryKey key = OpenKey(false))
                {
                    return Text(key?.GetValue(Key, null, RegistryValueOptions.DoNotExpandEnvironmentNames));
                }
            case "Task":
                using (Task task = TaskService.Instance.GetTask(Path))
                {
                    return task == null ? null : task.Enabled ? "Enabled" : "Disabled";
                }
            case "Bcdedit":
                string line = Run("bcdedit.exe", $"/enum {BootEntry}").Split('\n')
                    .FirstOrDefault(l => l.StartsWith(Key + " ", StringComparison.OrdinalIgnoreCase));
                return line?.Substring(Key.Length).Trim();
            case "Device":
                using (ManagementObjectSearcher searcher = new ManagementObjectSearcher($"SELECT ConfigManagerErrorCode FROM Win32_PnPEntity WHERE DeviceID = '{Path.Replace("\\", "\\\\").Replace("'", "\\'")}'"))
                {
                    ManagementBaseObject device = searcher.Get().Cast<ManagementBaseObject>().FirstOrDefault();
                    return device == null ? null : Convert.ToUInt32(device["ConfigManagerErrorCode"]) == 22 ? "Disabled" : "Enabled";
                }
        }
        throw new NotSupportedException($"No step of type {TweakType}.");
    }

    /// <summary>
    /// Writes the data on the machine; null deletes the registry value or the boot setting.
    /// </summary>
    internal void Write(string data)
    {
        switch (TweakType)
        {
            case "Registry":
                using (RegistryKey key = OpenKey(true))
                {
                    if (data == null)
                    {
                        key.DeleteValue(Key, false);
                        return;
                    }
                    RegistryValueKind kind = Enum.Parse<RegistryValueKind>(ValueFormat ?? SettingConstants.HandlerNames[1], true);
                    key.SetValue(Key, kind switch
                    {
                        RegistryValueKind.DWord => unchecked((int)long.Parse(data)),
                        RegistryValueKind.QWord => long.Parse(data),
                        RegistryValueKind.Binary => Convert.FromHexString(data),
                        RegistryValueKind.MultiString => data.Split('\n'),
                        _ => data,
                    }, kind);
                    return;
                }
            case "Task":
                using (Task task = TaskService.Instance.GetTask(Path) ?? throw new InvalidOperationException($"No scheduled task {Path}."))
                {
                    task.Enabled = string.Equals(data, "Enabled", StringComparison.OrdinalIgnoreCase);
                    return;
                }
            case "Bcdedit":
                Run("bcdedit.exe", data == null ? $"/deletevalue {BootEntry} {Key}" : $"/set {BootEntry} {Key} {data}");
                return;
            case "Device":
                Run("pnputil.exe", $"{(string.Equals(data, "Disabled", StringComparison.OrdinalIgnoreCase) ? "/disable-device" : "/enable-device")} \"{Path}\"");
                return;
        }
        throw new NotSupportedException($"No step of type {TweakType}.");
    }

    private string BootEntry => string.IsNullOrEmpty(Path) ? "{current}" : Path;

    /// <summary>
    /// The step's key under its hive (SettingConstants.Hives); created where it is written.
    /// </summary>
    private RegistryKey OpenKey(bool writable)
    {
        int slash = Path.IndexOf('\\');
        string hive = slash < 0 ? Path : Path.Substring(0, slash);
        string subKey = slash < 0 ? "" : Path.Substring(slash + 1);
        if (!SettingConstants.Hives.TryGetValue(hive, out RegistryHive registryHive))
        {
            throw new ArgumentException($"{Path} starts with no registry hive.");
        }
        using RegistryKey root = RegistryKey.OpenBaseKey(registryHive, RegistryView.Default);
        return writable ? root.CreateSubKey(subKey, true) : root.OpenSubKey(subKey);
    }

    private static string Text(object value) => value switch
    {
        null => null,
        int number => unchecked((uint)number).ToString(),
        byte[] bytes => Convert.ToHexString(bytes),
        string[] lines => string.Join("\n", lines),
        _ => Convert.ToString(value),
    };

    internal static string Run(string file, string arguments)
    {
        ProcessStartInfo startInfo = new ProcessStartInfo(file, arguments) { UseShellExecute = false, CreateNoWindow = true, RedirectStandardOutput = true, RedirectStandardError = true };
        using Process process = Process.Start(startInfo);
        string output = process.StandardOutput.ReadToEnd();
        string error = process.StandardError.ReadToEnd();
        process.WaitForExit();
        if (process.ExitCode != 0)
        {
            throw new InvalidOperationException($"{file} {arguments}: {(error + output).Trim()}");
        }
        return output;
    }
}
