/*
 * Holds one public, writable static config path string shared program-wide.
 */
#nullable disable
public sealed class ConfigReader
{
  public static string ConfigPath;
}
