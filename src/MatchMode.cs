internal enum MatchMode
{
    None = 0,
    Moderate = 1,
    Exact = 2
}
