/*
 * Converts between types and the assembly and type names Newtonsoft.Json writes: BindToName splits
 * a type into its assembly's full name and its full type name, and BindToType joins such a pair as
 * "Type, Assembly" and resolves it, throwing when no type matches.
 */
using System;
using System.Runtime.Serialization;

#nullable enable
[Trimming("Newtonsoft.Json relies on reflection over types that may be removed when trimming.")]
[Aot("Newtonsoft.Json relies on dynamically creating types that may not be available with Ahead of Time compilation.")]
internal sealed partial class TypeNameBinder : SerializationBinder, ITypeBinder
{
  internal static readonly TypeNameBinder Default = new TypeNameBinder();
  private readonly TypeMap<Pair2<string?, string>, Type> typeCache;

  /// <summary>
  /// The type that the name gives, looked up in the named assembly where there is one.
  /// </summary>
  public override Type BindToType(string? assemblyName, string typeName) =>
    Type.GetType(assemblyName == null ? typeName : typeName + ", " + assemblyName, throwOnError: true)!;

  /// <summary>
  /// BindToType joins these two names back into "Type, Assembly", so a type written with them can
  /// be read back.
  /// </summary>
  public override void BindToName(Type serializedType, out string? assemblyName, out string? typeName)
  {
    assemblyName = serializedType.Assembly.FullName;
    typeName = serializedType.FullName;
  }
}
