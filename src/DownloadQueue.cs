/*
 * Wraps one reassignable list of JSON schema nodes and holds no other state.
 */
using System.Collections.Generic;

internal sealed class DownloadQueue
{
    IList<JsonSchemaNode> nodes;
}
