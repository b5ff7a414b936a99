/*
 * Keeps one static ImageProvider with initialized, loading and reloading flags.
 */
#nullable disable
internal sealed class ImageCatalog
{
  private static ImageProvider provider;
  private static bool isInitialized;
  private static bool isLoading;
  private static bool isReloading;
}
