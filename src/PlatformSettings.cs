public class PlatformSettings
{
}
