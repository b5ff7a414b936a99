/*
 * Writes values through a BinaryWriter, with a reusable byte buffer; DateTime kind is Local by
 * default.
 */
using System;
using System.Diagnostics.CodeAnalysis;
using System.IO;
using System.Text;

internal sealed class ValueProvider
{
    /// <summary>
    /// Passing false means no byte-order mark is emitted.
    /// </summary>
    private static readonly Encoding encoding = new UTF8Encoding(false);

    private readonly BinaryWriter writer;

    private byte[]? buffer;

    private DateTimeKind dateTimeKind = DateTimeKind.Local;
}
