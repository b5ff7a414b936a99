/*
 * Downloads an AppXPackage asynchronously, reports progress as doubles and finishes with a string
 * result.
 */
using IxvoZa.Modules.AppFeatures.Modules.StoreX.Domain.Models;
using System;
using System.Threading;
using System.Threading.Tasks;

public interface IPackageDownloader
{
    Task<string> DownloadPackageAsync(AppXPackage package, IProgress<double> progress, CancellationToken cancellationToken);
}
