/*
 * Three registry views, Default, 64-bit and 32-bit, numbered 0 to 2.
 */
using System.Security;
using System.Management;
using System.Security.Principal;

[Frozen]
internal enum RegistryViewKind
{
    Default = 0,
    Registry64 = 1,
    Registry32 = 2
}
