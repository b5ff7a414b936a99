/// <summary>
/// Holds a non-nullable settings field beside nullable source and handler fields.
/// </summary>
internal sealed class SettingsBundle
{
    ebw? source;

    ry settings;

    bdh? handler;
}
