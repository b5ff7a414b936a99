internal static class PathHelpers2
{
}
