/*
 * Holds a static instance of its own type and a static DevicesHelper.HH_Lib value.
 */
#nullable disable
internal sealed class HardwareHelper
{
  private static HardwareHelper instance;
  private static DevicesHelper.HH_Lib library;
}
