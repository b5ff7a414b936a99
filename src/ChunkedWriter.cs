/*
 * Declares a writer that holds a target TextWriter, a char array, a byte buffer and a position
 * into that buffer.
 */
using System.IO;

internal sealed class ChunkedWriter
{
	private readonly char[] _chars;

	private readonly TextWriter _writer;

	private byte[] _buffer;

	private int _position;
}
