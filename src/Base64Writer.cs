/*
 * Holds a text writer, a char buffer, and a byte array with a count of leftover bytes.
 */
using System.IO;

internal sealed class Base64Writer
{
    private readonly char[] _charBuffer;
    private readonly TextWriter _writer;
    private byte[] _leftOverBytes;
    private int _leftOverBytesCount;
}
