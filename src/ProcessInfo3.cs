/*
 * Holds the name, path and icon image of one process in get-only properties, so they can only be
 * set at construction.
 */
using System.Windows.Media;

internal sealed class ProcessInfo3
{
    public string Name { get; }

    public string ProcessPath { get; }

    public ImageSource Icon { get; }
}
