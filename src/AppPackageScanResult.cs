/*
 * Result of a package scan.
 */
using System.Collections.Generic;
using IxvoZa.Modules.AppFeatures.Modules.StoreX.Domain.Models;

public sealed class AppPackageScanResult
{
    private readonly string message;

    public IReadOnlyList<AppXPackage> Packages { get; init; }

    /// <summary>
    /// Why there are no packages, when the catalog could not be read.
    /// </summary>
    public string Message { get => message; init => message = value; }

    /// <summary>
    /// False both for a null list and for an empty one; true only when there is at least one
    /// package.
    /// </summary>
    public bool HasResults => Packages is { Count: > 0 };
}
