/*
 * Declares an internal static class with no members.
 */
using System.Management;
using System.Security.Cryptography;

internal static class KeyValueHelpers
{
}
