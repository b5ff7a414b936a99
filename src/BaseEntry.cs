#nullable disable
[Flag]
internal abstract class BaseEntry
{
  private PropertyKey _key;
}
