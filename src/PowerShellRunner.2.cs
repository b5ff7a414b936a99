using System;
using System.Management.Automation;

#nullable disable
public sealed class PowerShellRunner : IDisposable
{
  private static readonly Lazy<PowerShellRunner> instance = new Lazy<PowerShellRunner>();
  private PowerShell shell;
  private readonly object syncRoot = new object();

  public void Dispose() => shell?.Dispose();
}
