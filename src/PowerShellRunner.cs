/*
 * Disposable runner holding one PowerShell instance and a lock object; a static Lazy holds its
 * single shared instance, created on first access.
 */
using System;
using System.Collections.Concurrent;
using System.Management;
using System.Net.WebSockets;
using System.Windows.Threading;
using System.Management.Automation;

public sealed partial class PowerShellRunner : System.IDisposable
{
    private static readonly System.Lazy<PowerShellRunner> instance;
    private System.Management.Automation.PowerShell powerShell;
    private readonly object syncRoot;
}
