[System.Flags]
internal enum wp
{
    None = 0,
    PublicConstructors = 1,
}
