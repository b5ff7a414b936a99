/*
 * Holds a named list of BiosSetting2 entries; only the list is exposed.
 */
using System.Collections.Generic;

public sealed class SettingsContainer
{
    private string _Name;
    private List<BiosSetting2> _Settings;

    public List<BiosSetting2> Settings { get => this._Settings; set => this._Settings = value; }
}
