/*
 * Represents a named tree node holding a LockHolder value and a list of child nodes.
 */
using System.Collections.Generic;
internal sealed class TreeNode2
{
private readonly string name;
private readonly LockHolder value;
private readonly List<TreeNode2> children;
public string Name { get; }
public LockHolder Value { get; }
public List<TreeNode2> Children { get; }
}
