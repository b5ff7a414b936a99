/*
 * Downloads an AppX package over HTTP into a working directory, streaming it to disk in
 * 81,920-byte chunks. DownloadPackageAsync makes sure the directory exists, builds the file path
 * from the package's full name and extension, and passes the download URL to DownloadFileAsync,
 * which uses the caller's HttpClient when given one and otherwise creates and disposes its own.
 */
using System;
using System.IO;
using System.Net.Http;
using System.Threading;
using System.Threading.Tasks;
using IxvoZa.Modules.AppFeatures.Modules.StoreX.Domain.Models;

public sealed class PackageInstaller2 : IPackageDownloader
{
    private readonly string workingDirectory;

    public PackageInstaller2(string workingDirectory)
    {
        this.workingDirectory = workingDirectory;
    }

    /// <summary>
    /// Downloads the package file into the working directory and returns the file's path.
    /// </summary>
    public async Task<string> DownloadPackageAsync(AppXPackage package, IProgress<double> progress, CancellationToken cancellationToken)
    {
        // CreateDirectory does nothing when the folder already exists, so repeated downloads need
        // no check.
        Directory.CreateDirectory(workingDirectory);
        // TrimStart prevents a doubled dot: FullName "Pkg_1.0" with extension ".appx" or "appx"
        // both give Pkg_1.0.appx.
        string path = Path.Combine(workingDirectory, package.FullName + "." + package.FileExtension.TrimStart('.'));
        await DownloadFileAsync(package.DownloadUrl, path, progress, cancellationToken);
        return path;
    }

    /// <summary>
    /// Writes what the address serves to the path, reporting the percentage done where the server
    /// gives the length.
    /// </summary>
    internal static async Task DownloadFileAsync(string url, string path, IProgress<double> progress, CancellationToken cancellationToken, HttpClient httpClient = null)
    {
        using HttpClient ownClient = httpClient == null ? new HttpClient() : null;
        // ownClient is non-null only when no client was passed, so the using disposes only a
        // client made here.
        HttpClient client = httpClient ?? ownClient;
        using HttpResponseMessage response = await client.GetAsync(url, HttpCompletionOption.ResponseHeadersRead, cancellationToken);
        // A non-success status throws here, before the target file is created or truncated.
        response.EnsureSuccessStatusCode();
        // Null when the server sends no Content-Length; progress is then never reported.
        long? total = response.Content.Headers.ContentLength;
        await using Stream source = await response.Content.ReadAsStreamAsync(cancellationToken);
        await using FileStream target = File.Create(path);
        byte[] buffer = new byte[81920];
        long done = 0;
        int read;
        while ((read = await source.ReadAsync(buffer, cancellationToken)) > 0)
        {
            await target.WriteAsync(buffer.AsMemory(0, read), cancellationToken);
            done += read;
            // Lifted comparison on long?: false for null and for zero, so the division below never
            // divides by zero.
            if (total > 0)
            {
                // Reports a percentage, not a fraction: 40,960 of 81,920 bytes reports 50.0.
                progress?.Report(done * 100.0 / total.Value);
            }
        }
    }
}
