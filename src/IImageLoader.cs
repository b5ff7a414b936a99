/*
 * Contract for loading a bitmap by path asynchronously, removing one by path, or clearing all of
 * them.
 */
using System.Threading;
using System.Threading.Tasks;
using System.Windows.Media.Imaging;

public interface IImageLoader
{
    Task<BitmapImage> LoadImageAsync(string path, CancellationToken cancellationToken);
    void RemoveImage(string path);
    void ClearImages();
}
