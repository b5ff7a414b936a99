/// <summary>
/// Holds a key byte array, an IV byte array and a name, all fixed after construction.
/// </summary>
internal sealed class KeyMaterial
{
    readonly byte[] key;
    readonly byte[] iv;
    readonly string name;
}
