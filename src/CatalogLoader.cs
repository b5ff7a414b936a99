/*
 * Keeps catalog loading state in static fields shared by all instances, plus a simple section
 * model with a header and description.
 */
#nullable enable
using System.Net.Http;
using System.Net.Http.Headers;
using System.Threading.Tasks;

internal sealed class CatalogLoader
{
    /// <summary>
    /// Holds null despite its non-nullable type until something assigns it.
    /// </summary>
    public static ScanRequest Request = null!;
    private static bool isLoading;
    private static bool isLoaded;
    private static Task? loadTask;

    public sealed class MenuSection
    {
        public string Header { get; set; } = "";
        public string Desc { get; set; } = "";
    }
}
