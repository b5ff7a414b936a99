[System.Flags]
public enum ParameterKind
{
    None = 0,
    PublicParameterlessConstructor = 1,
    PublicConstructors = 3,
    NonPublicConstructors = 4,
    AllConstructors = 7,
}
