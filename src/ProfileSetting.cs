/// <summary>
/// Stores one setting as a display name, numeric id, string value and value kind, with XML element
/// names and short SerializedName keys.
/// </summary>
[System.Serializable]
[ResourceAttributeBase]
internal sealed class ProfileSetting {
    private string settingNameInfo;
    private uint settingId;
    private string settingValue;
    private SettingValueType valueKind;

    [System.Xml.Serialization.XmlElement("SettingNameInfo")]
    [SerializedName("SNI")]
    internal string SettingNameInfo { get { return settingNameInfo; } set { settingNameInfo = value; } }

    [System.Xml.Serialization.XmlElement("SettingID")]
    [SerializedName("SID")]
    internal uint SettingId { get { return settingId; } set { settingId = value; } }

    /// <summary>
    /// The value stays a string whatever ValueKind holds, and this class does not convert between
    /// them.
    /// </summary>
    [System.Xml.Serialization.XmlElement("SettingValue")]
    [SerializedName("SV")]
    internal string SettingValue { get { return settingValue; } set { settingValue = value; } }

    [System.Xml.Serialization.XmlElement("ValueType")]
    [SerializedName("T")]
    internal SettingValueType ValueKind { get { return valueKind; } set { valueKind = value; } }
}
