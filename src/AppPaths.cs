/*
 * Shared, writable static settings held as public fields: directory and file path strings, lists
 * of registry roots and registry paths, and string arrays of key names for uninstall, exclusion,
 * inclusion, search and product lookups. Nothing shown here assigns them, so each reader depends
 * on whatever code sets them before it runs.
 */
using System.Collections.Generic;
using Microsoft.Win32;

#nullable disable
internal sealed class AppPaths
{
  public static string InstallDirectory;
  public static string ConfigDirectory;
  public static string LogDirectory;
  public static string CacheDirectory;
  public static string TempDirectory;
  public static string BackupDirectory;
  public static string UserDirectory;
  public static string ProfileDirectory;
  public static string ExportDirectory;
  public static string ImportDirectory;
  public static string PluginDirectory;
  public static string ResourceDirectory;
  public static string ReportDirectory;
  public static string StateFile;
  public static string SettingsFile;
  public static string LicenseFile;
  public static string ManifestFile;
  public static string ArchiveFile;
  /// <summary>
  /// Holds Microsoft.Win32 RegistryKey objects, which are disposable handles.
  /// </summary>
  public static List<RegistryKey> RegistryRoots;
  public static List<string> RegistryPaths;
  public static string[] UninstallKeys;
  public static string[] ExcludedKeys;
  public static string[] IncludedKeys;
  public static string[] SearchKeys;
  public static string[] ProductKeys;
}
