/*
 * Keeps one lazily created BitmapSource in a static field shared across the class.
 */
using System;
using System.Windows.Media.Imaging;

public sealed class ImageLoader2
{
    private static Lazy<BitmapSource> placeholder;
}
