/*
 * Keeps one shared DebloatViewModel with static loaded and loading flags.
 */
#nullable disable
internal sealed class ApplicationCatalog
{
  private static DebloatViewModel viewModel;
  private static bool isLoaded;
  private static bool isLoading;
}
