/*
 * Internal static helper class that declares no members.
 */
using System.Diagnostics.CodeAnalysis;
using System.Security.Cryptography;

internal static class TextHelpers
{
}
