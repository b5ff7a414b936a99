/*
 * ResourceBase node that searches over a source resource through JSON schema nodes, keeping a
 * stack of search states. Each state tracks its scope, its node list, the current name and index,
 * a map of name matches, a strict flag and parser options.
 */
using System.Collections;
using System.Collections.Generic;

internal sealed class SearchResultNode : ResourceBase, IQueueStatus
{
    private readonly ResourceBase source;
    private readonly Stack<SearchState> states;
    private JsonSchemaNode schemaNode;
    private JsonSchemaNode2 currentNode;
    private SearchState currentState;
    private SearchContext context;
    /// <summary>
    /// This list is static, so every instance shares this one list.
    /// </summary>
    private static readonly IList<JsonSchemaNode2> emptyNodes;

    public override object Value { get; }

    public override string Path { get; }

    private sealed class SearchState
    {
        private readonly App.Views.SearchScope scope;
        private readonly IList<JsonSchemaNode2> nodes;
        private readonly Dictionary<string, bool> matches;
        private string currentName;
        private int index;
        private readonly bool isStrict;
        private readonly IList<ParserOptions> options;
        private SourcePair sourcePair;
    }
}
