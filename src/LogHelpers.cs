internal static class LogHelpers
{
}
