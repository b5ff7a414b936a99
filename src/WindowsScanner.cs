#nullable disable
[Flag]
[Platform("windows")]
internal sealed partial class WindowsScanner : IRegistryOpener
{
  public static readonly IRegistryOpener Default;
}
