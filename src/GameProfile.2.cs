/*
 * Serializable game profile with a name, description, icon path, PRO flag, list of paths, search
 * pattern and IncludeInsideFolders flag. Each property is tagged with a camel-case key.
 */
using System.Collections.Generic;

internal sealed class GameProfile
{
    private string name;
    private string description;
    private string iconPath;
    private bool isPro;
    private List<string> paths;
    private bool includeInsideFolders;
    private string searchPattern;

    [SerializedName("name")]
    internal string Name { get; set; }

    [SerializedName("description")]
    internal string Description { get; set; }

    [SerializedName("iconPath")]
    internal string IconPath { get; set; }

    /// <summary>
    /// The key is isPRO with PRO in capitals, unlike the property name, so the data must use isPRO
    /// as written.
    /// </summary>
    [SerializedName("isPRO")]
    internal bool IsPro { get; set; }

    [SerializedName("paths")]
    internal List<string> Paths { get; set; }

    [SerializedName("includeInsideFolders")]
    internal bool IncludeInsideFolders { get; set; }

    [SerializedName("searchPattern")]
    internal string SearchPattern { get; set; }
}
