/*
 * Static field table plus a ThreadStatic stream, so each thread sees its own stream.
 */
using System;
using System.IO;

internal static class StreamCache
{
    private static FieldTable table;

    [ThreadStatic]
    private static Stream stream;
}
