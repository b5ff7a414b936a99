/// <summary>
/// Read-only record of a name, a value and an enabled flag.
/// </summary>
internal sealed class CredentialInfo
{
    private readonly bool enabled;

    private readonly string name;

    private readonly string value;
}
