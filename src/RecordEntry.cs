/*
 * Holds a record's key, name, creation time and identifier.
 */
using System;

public sealed class RecordEntry
{
    public string Key { get; set; }

    public string Name { get; set; }

    public DateTime CreationDate { get; set; }

    public Guid Id { get; set; }
}
