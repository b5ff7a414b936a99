internal enum AccessLevel
{
    Include,
    Ignore,
    AllowNull,
}
