/*
 * Holds a read-only enabled flag, a name and a CurrentItem value.
 */
using System.Security.Cryptography;

internal sealed class ConfigEntry4
{
    private readonly bool isEnabled;
    private readonly string name;
    private readonly CurrentItem current;
}
