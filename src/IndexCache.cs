/*
 * Indexes SettingsTreeNode objects several ways: a flat list, a map by key, child-key lists and
 * parent keys per key, group membership lists and labels, plus node and group counts and a depth.
 */
using System.Collections.Generic;

public sealed class IndexCache
{
    private System.Collections.Generic.List<SettingsTreeNode> nodes;
    private System.Collections.Generic.Dictionary<string, SettingsTreeNode> nodesByKey;
    private System.Collections.Generic.Dictionary<string, System.Collections.Generic.List<string>> children;
    private System.Collections.Generic.Dictionary<string, string> parents;
    private System.Collections.Generic.Dictionary<string, System.Collections.Generic.List<string>> groups;
    private System.Collections.Generic.Dictionary<string, string> labels;
    private int nodeCount;
    private int groupCount;
    private int depth;
}
