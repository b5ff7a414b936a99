/// <summary>
/// Static class marked with the Flag attribute that declares no members.
/// </summary>
[Flag]
internal static class EntityMappers
{
}
