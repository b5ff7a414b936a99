/*
 * Holds the user's publish and share choices as settable flags, along with a schema version and a
 * public alias. The publishing options (alias, pro badge and optimization index) start false,
 * while every share_ category starts true. A fresh instance therefore shares all hardware
 * categories but publishes nothing.
 */
using System;
using System.Windows;
using System.Windows.Controls;
using System.Text.Json;
using System.Collections.Concurrent;
using Material.Icons;
using Material.Icons.WPF;

internal sealed class PublishSettings
{
    /// <summary>
    /// A new instance starts at version 1.
    /// </summary>
    [SerializedName("version")]
    public int Version { get; set; } = 1;

    /// <summary>
    /// This is only a flag; the alias text itself lives in PublicAlias, which starts as an empty
    /// string rather than null.
    /// </summary>
    [SerializedName("publish_alias")]
    public bool PublishAlias { get; set; }

    /// <summary>
    /// 公開名。
    /// </summary>
    [SerializedName("public_alias")]
    public string PublicAlias { get; set; } = "";

    /// <summary>
    /// 公開プロバッジ。
    /// </summary>
    [SerializedName("publish_pro_badge")]
    public bool PublishProBadge { get; set; }

    [SerializedName("publish_optimization_index")]
    public bool PublishOptimizationIndex { get; set; }

    /// <summary>
    /// 個別共有項目。
    /// </summary>
    [SerializedName("share_memory")]
    public bool ShareMemory { get; set; } = true;

    [SerializedName("share_windows_and_drivers")]
    public bool ShareWindowsAndDrivers { get; set; } = true;

    [SerializedName("share_motherboard_and_bios")]
    public bool ShareMotherboardAndBios { get; set; } = true;

    [SerializedName("share_display")]
    public bool ShareDisplay { get; set; } = true;

    [SerializedName("share_benchmark_environment")]
    public bool ShareBenchmarkEnvironment { get; set; } = true;

    [SerializedName("share_advanced_diagnostics")]
    public bool ShareAdvancedDiagnostics { get; set; } = true;
}
