/*
 * Abstract base that gives each message a subclass-defined Type and a read-only creation time.
 */
using System;
using System.Runtime.CompilerServices;
using System.Windows;
using System.Windows.Threading;
using App.Views;

public abstract class ConfigBase2
{
    private DateTime timeCreated;

    public abstract MessageType Type { get; }

    public DateTime TimeCreated => timeCreated;
}
