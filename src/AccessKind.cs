[System.Flags]
public enum AccessKind
{
    None = 0,
    PublicConstructors = 1,
    NonPublicConstructors = 2,
}
