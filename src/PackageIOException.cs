/*
 * IOException that carries a database state and the path of the package involved.
 */
using System.IO;
using App.Views;

internal sealed class PackageIOException : IOException
{
    private readonly DatabaseState _state;
    private readonly string _packagePath;
}
