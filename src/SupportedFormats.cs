/*
 * Holds a public static array of supported format strings.
 */
#nullable disable
internal sealed class SupportedFormats
{
  public static string[] SupportedFormats2;
}
