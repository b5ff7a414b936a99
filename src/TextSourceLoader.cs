/*
 * Declares a static strict UTF8Encoding and an array of candidate names, plus a nested document
 * type that pairs its Text with an encoding, a preamble flag, a length and a last UTC write time.
 */
using System;
using System.Text;

internal sealed class TextSourceLoader
{
    private static readonly UTF8Encoding strictUtf8;

    private static readonly string[] candidateNames;

    private sealed class EncodedTextDocument
    {
        private readonly Encoding encoding;

        private readonly bool hasPreamble;

        private readonly long length;

        private readonly DateTime lastWriteTimeUtc;

        internal string Text { get; }
    }
}
