/*
 * Holds one private static initialized flag and nothing else.
 */
#nullable disable
public sealed class ProcessFlags
{
  private static bool isInitialized;
}
