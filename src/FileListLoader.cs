/*
 * Exposes a mutable public static list of file names shared by all callers.
 */
using System.Collections.Generic;
using Microsoft.Win32;

internal sealed class FileListLoader
{
    public static System.Collections.Generic.List<string> LoadedFiles;
}
