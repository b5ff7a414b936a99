/*
 * Frozen-attributed ConfigBase subclass whose only own state is a nullable content string.
 */
#nullable enable
using System.Collections.Concurrent;
using System.Diagnostics.CodeAnalysis;
using System.Runtime.CompilerServices;
using System.Runtime;
using System.Security.Cryptography;
using System.Management;

[Frozen]
internal sealed class SettingsReader : ConfigBase
{
    private string? content;
}
