/*
 * Public mutable fields for one packet: flags, size, payload bytes, a checksum, a string and a
 * StringBuilder.
 */
using System;
using System.Text;

public sealed class PacketBuffer
{
    public string word;
    public uint Flags;
    public ulong Size;
    public byte[] Payload;
    public StringBuilder strategy;
    public uint Checksum;
}
