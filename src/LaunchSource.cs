public enum LaunchSource
{
}
