/// <summary>
/// Seven kinds of settings source, ranging from None to a recorded export.
/// </summary>
internal enum SettingsSourceKind
{
    None,
    ScewinCurrentSelection,
    ScewinBiosDefault,
    AodAllowedRange,
    RuntimeD5,
    SyntheticFixture,
    RecordedScewinExport
}
