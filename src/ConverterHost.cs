/*
 * A ConverterBase that keeps one nullable static TypeCreatorRegistry; its attributes warn that
 * trimming and AOT compilation may break it.
 */
#nullable enable
[Trimming("Newtonsoft.Json relies on reflection over types that may be removed when trimming.")]
[Aot("Newtonsoft.Json relies on dynamically creating types that may not be available with Ahead of Time compilation.")]
internal sealed class ConverterHost : ConverterBase
{
  private static TypeCreatorRegistry? creatorRegistry;
}
