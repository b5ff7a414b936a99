internal static class ViewHelpers
{
}
