/*
 * Declares a log writer with a BinaryWriter, byte buffer, static encoding and timestamp kind.
 */
using System;
using System.Text;

internal sealed class LogFileWriter
{
	private static readonly Encoding encoding;

	private readonly System.IO.BinaryWriter writer;

	private byte[] buffer;

	private DateTimeKind timestampKind;
}
