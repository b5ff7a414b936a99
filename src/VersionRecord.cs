/*
 * Holds a name, a version string, a source, and major and minor numbers.
 */
#nullable disable
public sealed class VersionRecord
{
  private string name;
  private string version;
  private string source;
  private int major;
  private int minor;
}
