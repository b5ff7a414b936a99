public class PowerSettingEntry
{
}
