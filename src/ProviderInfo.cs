/*
 * Record holding whether a value exists, its text and a parent depth. As a record it compares by
 * these fields, and because the setters are mutable, its equality and hash code change after any
 * set.
 */
using System;
using App.Views;

internal sealed record ProviderInfo : IEquatable<ProviderInfo>
{
    private bool exists;

    private string value;

    private int parentDepth;

    public bool Exists
    {
        get
        {
            return exists;
        }
        set
        {
            exists = value;
        }
    }

    public string Value
    {
        get
        {
            return this.value;
        }
        set
        {
            this.value = value;
        }
    }

    public int ParentDepth
    {
        get
        {
            return parentDepth;
        }
        set
        {
            parentDepth = value;
        }
    }
}
