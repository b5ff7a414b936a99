public class SettingModel
{
}
