internal static class GroupingHelpers
{
}
