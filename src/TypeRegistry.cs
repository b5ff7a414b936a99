/*
 * Type registry state: a cache, a resolver, options, a schema, and a list pairing each Type with
 * its schema node.
 */
using System;
using System.Collections.Generic;
using System.Security.Policy;

internal sealed class TypeRegistry
{
    private TypeCache _cache;
    private ITypeResolver _resolver;
    private TypeOptions _options;
    private readonly IList<TypeEntry> _lookup;
    private JsonSchemaNode _schema;

    private sealed class TypeEntry
    {
        private readonly JsonSchemaNode _schema;
        public Type Type { get; }
    }
}
