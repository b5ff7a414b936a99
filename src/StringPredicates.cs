internal static class StringPredicates
{
}
