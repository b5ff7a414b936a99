/// <summary>
/// Read-only entry with a name, an index, a send outcome and a default flag.
/// </summary>
internal sealed class ProfileEntry3
{
    private readonly string name;

    private readonly int index;

    private readonly App.Views.SendOutcome outcome;

    private readonly bool isDefault;
}
