public enum StartupState
{
}
