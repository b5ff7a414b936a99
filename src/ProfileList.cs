/*
 * Wraps the profiles under an ArrayOfProfile root. XmlElement writes each one as a sibling Profile
 * element, with no element wrapping the list.
 */
using System;
using System.Collections.Generic;
using System.Xml.Serialization;

[Serializable]
[XmlRoot("ArrayOfProfile")]
internal sealed class ProfileList
{
    private List<ProfileData> profiles;

    [XmlElement("Profile")]
    internal List<ProfileData> Profiles { get { return profiles; } set { profiles = value; } }
}
