/*
 * Tracks a schema source, a map from tree nodes to JSON schema nodes, and the current node.
 */
using System.Collections.Generic;

#nullable disable
internal sealed class DeviceSession
{
  private SchemaSource source;
  private Dictionary<TreeNode, JsonSchemaNode2> nodeMap;
  private TreeNode currentNode;
}
