/*
 * A context that holds a session store, a service resolver, a download queue, a schema node and a
 * list of type entries.
 */
using System;
using System.Collections.Generic;

internal sealed class CoreSelectionContext
{
    /// <summary>
    /// Pairs a CLR Type with a JSON schema node, and exposes only the type.
    /// </summary>
    private sealed class TypeEntry
    {
        private readonly Type type;
        
        private readonly JsonSchemaNode node;

        public Type Type => type;
    }

    private SessionStore sessionStore;
    private IServiceResolver serviceResolver;
    private DownloadQueue downloadQueue;
    private readonly IList<CoreSelectionContext.TypeEntry> entries = new List<CoreSelectionContext.TypeEntry>();
    private JsonSchemaNode schemaNode;
}
