/*
 * Holds the state of a JSON writer over a TextWriter: indent character and depth, quote character,
 * name quoting, escape flags and char buffers, plus a settable IArrayPool<char> Buffer.
 */
using System.IO;

internal sealed class AsyncJsonWriter : JsonStreamReader
{
    private readonly bool isAsyncSafe;
    private readonly TextWriter writer;
    private Base64Writer base64Writer;
    private char indentChar;
    private int indentation;
    private char quoteChar;
    private bool quoteNames;
    private bool[] escapeFlags;
    private char[] writeBuffer;
    private char[] indentChars;

    public IArrayPool<char> Buffer { get; set; }
}
