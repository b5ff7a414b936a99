using System;
using System.Runtime.Serialization;

#nullable enable
[Trimming("Newtonsoft.Json relies on reflection over types that may be removed when trimming.")]
[Aot("Newtonsoft.Json relies on dynamically creating types that may not be available with Ahead of Time compilation.")]
internal sealed class TypeNameBinder : SerializationBinder, ITypeBinder
{
  internal static readonly TypeNameBinder Default = new TypeNameBinder();
  private readonly TypeMap<NameKey<string?, string>, Type> typeCache;
}
