/// <summary>
/// Describes one profile by name, list of executables and list of settings. These are mapped to XML
/// element names and to the short SerializedName keys P, EX and S.
/// </summary>
[System.Serializable]
[System.Xml.Serialization.XmlRoot("Profile")]
[ResourceAttributeBase]
internal sealed class ProfileData {
    private string profileName;
    private System.Collections.Generic.List<string> executables;
    private System.Collections.Generic.List<ProfileSetting> settings;

    [System.Xml.Serialization.XmlElement("ProfileName")]
    [SerializedName("P")]
    internal string ProfileName { get { return profileName; } set { profileName = value; } }

    /// <summary>
    /// The XML array name is spelled Executeables, and stored files must use that exact spelling to
    /// map to this list.
    /// </summary>
    [System.Xml.Serialization.XmlArray("Executeables")]
    [System.Xml.Serialization.XmlArrayItem("string")]
    [SerializedName("EX")]
    internal System.Collections.Generic.List<string> Executables { get { return executables; } set { executables = value; } }

    [System.Xml.Serialization.XmlArray("Settings")]
    [System.Xml.Serialization.XmlArrayItem("ProfileSetting")]
    [SerializedName("S")]
    internal System.Collections.Generic.List<ProfileSetting> Settings { get { return settings; } set { settings = value; } }
}
