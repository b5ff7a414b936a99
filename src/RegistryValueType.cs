public enum RegistryValueType
{
    None,
    Unknown,
    String,
    MultiString,
    Binary,
    DWord,
    QWord,
}
