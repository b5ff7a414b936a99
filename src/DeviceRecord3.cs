/*
 * Pairs an ISettingsReader with an unsigned numeric id; it defines no behaviour.
 */
#nullable disable
public sealed class DeviceRecord3
{
  private ISettingsReader reader;
  private uint id;
}
