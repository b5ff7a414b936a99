/*
 * An ObjectProvider holding one AppPackage reference and no other state.
 */
#nullable disable
internal sealed class FormatterHost : ObjectProvider
{
  private AppPackage package;
}
