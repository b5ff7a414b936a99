/*
 * A restore point record holding a description, a creation time and a restore point type. Each
 * public property reads and writes its own backing field.
 */
using System;

internal sealed class ChangeEntry
{
    private uint sequenceNumber;
    private string _Description;
    private DateTime _DateCreated;
    private uint _RestorePointType;

    public string Description { get => _Description; set => _Description = value; }
    public DateTime DateCreated { get => _DateCreated; set => _DateCreated = value; }
    public uint RestorePointType { get => _RestorePointType; set => _RestorePointType = value; }
}
