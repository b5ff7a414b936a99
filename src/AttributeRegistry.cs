using System;

#nullable disable
[Trimming("Newtonsoft.Json relies on reflection over types that may be removed when trimming.")]
[Aot("Newtonsoft.Json relies on dynamically creating types that may not be available with Ahead of Time compilation.")]
internal static class AttributeRegistry<T> where T : Attribute
{
  private static readonly TypeMap<object, T> _cache;
}
