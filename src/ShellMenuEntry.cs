/*
 * Mutable record of one shell menu item captured in a snapshot: ids tying it to its snapshot,
 * target, parent and canonical item, plus title, icon, command, Clsid, ProgId, creation data and
 * related lists.
 */
using System;
using System.Collections.Generic;

public sealed class ShellMenuEntry
{
    public string SnapshotId { get; set; }

    public string TargetId { get; set; }

    public string ItemId { get; set; }

    public string CanonicalId { get; set; }

    public string ParentItemId { get; set; }

    public App.Views.MenuItemKind ItemKind { get; set; }

    public string Title { get; set; }

    public string IconPath { get; set; }

    public string CommandPath { get; set; }

    public string CommandArguments { get; set; }

    public string Clsid { get; set; }

    public string ProgId { get; set; }

    public string ShellNewMode { get; set; }

    public DateTime CreatedUtc { get; set; }

    public bool CreatedByDangerousAction { get; set; }

    /// <summary>
    /// These three lists have no initializer, so they stay null until a caller assigns them.
    /// </summary>
    public List<HiveSource> Trees { get; set; }

    public List<ScanFilter> Values { get; set; }

    public List<FileSnapshot> Files { get; set; }
}
