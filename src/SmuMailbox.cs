/// <summary>
/// Enum with two values that selects a mailbox, where zero is Mp1.
/// </summary>
internal enum SmuMailbox
{
    Mp1 = 0,
    Rsmu = 1,
}
