/// <summary>
/// What kind of program a rule is for: a standard app, a registered (UWP) app or a process of
/// Windows itself.
/// </summary>
public enum ProcessKind
{
    Standard,
    Registered,
    System
}
