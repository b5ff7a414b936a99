/*
 * Immutable description of an SMU mailbox command: mailbox, command and argument, an optional
 * alternate mailbox, command and argument, an integer minimum and maximum, and a name.
 */
using System;
using System.Security.Cryptography;

internal sealed class ProductInfo2
{
    private readonly ControlSet controlSet;
    private readonly SmuMailbox mailbox;
    private readonly uint command;
    private readonly uint argument;
    private readonly System.Nullable<SmuMailbox> alternateMailbox;
    private readonly System.Nullable<uint> alternateCommand;
    private readonly System.Nullable<uint> alternateArgument;
    private readonly int minValue;
    private readonly int maxValue;
    private readonly string name;
}
