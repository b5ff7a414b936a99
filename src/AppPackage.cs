/*
 * A passive record for one tweak package. It holds identity, edit and block flags, descriptive
 * texts, warning and compatibility lists, grouping, resource figures and the RegistryReader2 steps
 * it carries. There is no constructor logic or validation, so every list stays null and every
 * number stays 0 until assigned. DebloatItem reads this record's Description and Type on every
 * access.
 */
using System;
using System.Collections.Generic;

internal sealed class AppPackage
{
    private Guid id;
    private bool isEditable;
    private bool isBlocked;
    private string name;
    private string description;
    private List<string> willBrake;
    private List<string> alert;
    private int level;
    private string group;
    private int powerSchemesForImport;
    private string iconPath;
    private int ramInMB;
    private List<string> arguments;
    private List<string> noSupport;
    private List<string> offWith;
    private List<string> onWith;
    private string type;
    private List<RegistryReader2> tweaks;

    /// <summary>
    /// Every SerializedName string matches its property name exactly, the WillBrake spelling
    /// included; the attribute text and the property name are separate, so renaming one does not
    /// change the other.
    /// </summary>
    [SerializedName("Id")]
    internal Guid Id { get => id; set => id = value; }

    [SerializedName("IsEditable")]
    internal bool IsEditable { get => isEditable; set => isEditable = value; }

    [SerializedName("IsBlocked")]
    internal bool IsBlocked { get => isBlocked; set => isBlocked = value; }

    [SerializedName("Name")]
    internal string Name { get => name; set => name = value; }

    [SerializedName("Description")]
    internal string Description { get => description; set => description = value; }

    [SerializedName("WillBrake")]
    internal List<string> WillBrake { get => willBrake; set => willBrake = value; }

    [SerializedName("Alert")]
    internal List<string> Alert { get => alert; set => alert = value; }

    [SerializedName("Level")]
    internal int Level { get => level; set => level = value; }

    [SerializedName("Group")]
    internal string Group { get => group; set => group = value; }

    [SerializedName("PowerSchemesForImport")]
    internal int PowerSchemesForImport { get => powerSchemesForImport; set => powerSchemesForImport = value; }

    [SerializedName("IconPath")]
    internal string IconPath { get => iconPath; set => iconPath = value; }

    [SerializedName("RamInMB")]
    internal int RamInMB { get => ramInMB; set => ramInMB = value; }

    [SerializedName("Arguments")]
    internal List<string> Arguments { get => arguments; set => arguments = value; }

    [SerializedName("NoSupport")]
    internal List<string> NoSupport { get => noSupport; set => noSupport = value; }

    [SerializedName("OffWith")]
    internal List<string> OffWith { get => offWith; set => offWith = value; }

    [SerializedName("OnWith")]
    internal List<string> OnWith { get => onWith; set => onWith = value; }

    /// <summary>
    /// Type is plain text, and DebloatItem checks it with an exact, case-sensitive comparison to
    /// "Registry", so both spelling and case matter here.
    /// </summary>
    [SerializedName("Type")]
    internal string Type { get => type; set => type = value; }

    /// <summary>
    /// Holds the package's RegistryReader2 entries in list order and is null until assigned.
    /// </summary>
    [SerializedName("Tweaks")]
    internal List<RegistryReader2> Tweaks { get => tweaks; set => tweaks = value; }
}
