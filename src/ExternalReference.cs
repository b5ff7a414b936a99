/// <summary>
/// Sealed class holding a registration result, a name and a path, all readonly.
/// </summary>
internal sealed class ExternalReference
{
    private readonly RegistrationResult _registration;
    private readonly string _name;
    private readonly string _path;
}
