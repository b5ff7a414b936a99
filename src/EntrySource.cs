internal enum EntrySource
{
    Include,
    Ignore,
    AllowNull,
    Optional,
    Computed,
    Measured,
    System,
    Object,
}
