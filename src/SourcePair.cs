#nullable disable
internal sealed class SourcePair : ModelBase
{
  private SourceFile _left;
  private SourceFile _right;
  private ParserOptions _options;
}
