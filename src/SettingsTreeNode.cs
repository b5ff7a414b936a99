/*
 * Node of a settings tree. Each node keeps its parent id, level, full path, and counts of settings
 * and changed settings for display.
 */
using System.Collections.ObjectModel;

public sealed class SettingsTreeNode : ObservableModel
{
	public string Id { get; set; }

	public string ParentId { get; set; }

	public string Title { get; set; }

	public string FullPath { get; set; }

	public string Icon { get; set; }

	public int Level { get; set; }

	public string NodeType { get; set; }

	public int SettingsCount { get; set; }

	public int ChangedCount { get; set; }

	public bool IsExpanded { get; set; }

	public bool IsSelected { get; set; }

	/// <summary>
	/// Get-only and created once, so the collection instance never changes. Bindings pick up added
	/// children through its change notifications.
	/// </summary>
	public ObservableCollection<SettingsTreeNode> Children { get; } = [];
}
