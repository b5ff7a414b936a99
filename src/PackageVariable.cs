/*
 * Mutable description of one firmware setting variable: a key, the index of its package, the form
 * set it belongs to, its variable store id, kind, GUID, name and optional size. All properties are
 * plain get and set with no validation, so any string may be null or empty.
 */
using System;
using System.Text.Json.Serialization;
using System.Windows.Input;
using App.Views;
using Microsoft.Win32;

public sealed class PackageVariable
{
    private string key;

    /// <summary>
    /// No range check is made; negative indexes are stored as given.
    /// </summary>
    private int packageIndex;

    private string formSetKey;

    private string varStoreId;

    private string kind;

    /// <summary>
    /// Kept as a string rather than System.Guid, so assignment accepts any text without parsing or
    /// a format check.
    /// </summary>
    private string guid;

    private string name;

    /// <summary>
    /// Nullable, so an absent size stays null and remains distinct from a size of 0.
    /// </summary>
    private int? sizeBytes;

    public string Key
    {
        get
        {
            return key;
        }
        set
        {
            key = value;
        }
    }

    public int PackageIndex
    {
        get
        {
            return packageIndex;
        }
        set
        {
            packageIndex = value;
        }
    }

    public string FormSetKey
    {
        get
        {
            return formSetKey;
        }
        set
        {
            formSetKey = value;
        }
    }

    public string VarStoreId
    {
        get
        {
            return varStoreId;
        }
        set
        {
            varStoreId = value;
        }
    }

    public string Kind
    {
        get
        {
            return kind;
        }
        set
        {
            kind = value;
        }
    }

    public string Guid
    {
        get
        {
            return guid;
        }
        set
        {
            guid = value;
        }
    }

    public string Name
    {
        get
        {
            return name;
        }
        set
        {
            name = value;
        }
    }

    public int? SizeBytes
    {
        get
        {
            return sizeBytes;
        }
        set
        {
            sizeBytes = value;
        }
    }
}
