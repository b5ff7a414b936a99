using System;
using System.IO;
using System.Net.Http;
using System.Threading;
using System.Threading.Tasks;
using IxvoZa.Modules.AppFeatures.Modules.StoreX.Domain.Models;

public sealed class PackageInstaller2 : IPackageDownloader
{
    private readonly string workingDirectory;

    /// <summary>
    /// Downloads the package file into the working directory, reporting the share done (0 to 1), and
    /// returns the file's path.
    /// </summary>
    public async Task<string> DownloadPackageAsync(AppXPackage package, IProgress<double> progress, CancellationToken cancellationToken)
    {
        Directory.CreateDirectory(workingDirectory);
        string path = Path.Combine(workingDirectory, package.FullName + "." + package.FileExtension.TrimStart('.'));
        using HttpClient client = new HttpClient();
        using HttpResponseMessage response = await client.GetAsync(package.DownloadUrl, HttpCompletionOption.ResponseHeadersRead, cancellationToken);
        response.EnsureSuccessStatusCode();
        long total = response.Content.Headers.ContentLength ?? package.ExpectedSize;
        await using Stream source = await response.Content.ReadAsStreamAsync(cancellationToken);
        await using FileStream target = File.Create(path);
        byte[] buffer = new byte[81920];
        long done = 0;
        int read;
        while ((read = await source.ReadAsync(buffer, cancellationToken)) > 0)
        {
            await target.WriteAsync(buffer.AsMemory(0, read), cancellationToken);
            done += read;
            if (total > 0)
            {
                progress?.Report((double)done / total);
            }
        }
        return path;
    }
}
