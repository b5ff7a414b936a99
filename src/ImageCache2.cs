/*
 * Holds a directory path and a map from string keys to WPF image sources.
 */
using System.Collections.Generic;
using System.Windows.Media;

internal sealed class ImageCache2
{
    private readonly string directory;
    private readonly Dictionary<string, ImageSource> cache;
}
