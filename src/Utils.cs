using System;
using System.IO;
using System.Linq;
using System.Windows.Media.Imaging;

/// <summary>
/// Picture helpers for app tiles: the largest logo image that an install folder holds.
/// </summary>
internal static class Utils
{
    /// <summary>
    /// The widest .png or .ico image under the directory, frozen for use on any thread; null where
    /// the directory holds none.
    /// </summary>
    public static BitmapSource ExtractLargestIconFromDirectory(string directory)
    {
        if (!Directory.Exists(directory))
        {
            return null;
        }
        BitmapSource largest = null;
        EnumerationOptions options = new EnumerationOptions { RecurseSubdirectories = true, IgnoreInaccessible = true };
        foreach (string file in Directory.EnumerateFiles(directory, "*", options).Where(file => file.EndsWith(".png", StringComparison.OrdinalIgnoreCase) || file.EndsWith(".ico", StringComparison.OrdinalIgnoreCase)))
        {
            try
            {
                BitmapFrame frame = BitmapFrame.Create(new Uri(file), BitmapCreateOptions.None, BitmapCacheOption.OnLoad);
                if (largest == null || frame.PixelWidth > largest.PixelWidth)
                {
                    largest = frame;
                }
            }
            catch (Exception ex) when (ex is IOException || ex is NotSupportedException || ex is UnauthorizedAccessException || ex is FileFormatException)
            {
            }
        }
        largest?.Freeze();
        return largest;
    }
}
