/*
 * Caches a TypeCreatorRegistry per Type in one static map. Its attributes warn that the reflection
 * it relies on may fail under trimming or ahead-of-time compilation.
 */
using System;

[Trimming("Newtonsoft.Json relies on reflection over types that may be removed when trimming.")]
[Aot("Newtonsoft.Json relies on dynamically creating types that may not be available with Ahead of Time compilation.")]
internal sealed class TypeConverterCache : ConverterBase
{
	private static readonly TypeMap<Type, TypeCreatorRegistry> _creators;
}
