using System;
using System.Collections.ObjectModel;
using System.Management.Automation;
using System.Management.Automation.Runspaces;

#nullable disable
public sealed class PowerShellRunner : IDisposable
{
  private static readonly Lazy<PowerShellRunner> instance = new Lazy<PowerShellRunner>();
  private PowerShell shell;
  private readonly object syncRoot = new object();

  /// <summary>
  /// The program's one PowerShell session.
  /// </summary>
  public static PowerShellRunner Instance => instance.Value;

  /// <summary>
  /// Runs the script in the session, one script at a time, and returns what it outputs; the first
  /// error it writes is thrown.
  /// </summary>
  public Collection<PSObject> Invoke(string script)
  {
    lock (syncRoot)
    {
      if (shell == null)
      {
        InitialSessionState state = InitialSessionState.CreateDefault();
        if (OperatingSystem.IsWindows())
        {
          state.ExecutionPolicy = Microsoft.PowerShell.ExecutionPolicy.Bypass;
        }
        shell = PowerShell.Create(state);
      }
      shell.Commands.Clear();
      shell.Streams.Error.Clear();
      Collection<PSObject> output = shell.AddScript(script).Invoke();
      if (shell.Streams.Error.Count > 0)
      {
        throw new InvalidOperationException(shell.Streams.Error[0].ToString());
      }
      return output;
    }
  }

  /// <summary>
  /// Runs a script of Appx cmdlets; their module loads through Windows PowerShell.
  /// </summary>
  public Collection<PSObject> InvokeAppx(string script) => Invoke("Import-Module Appx -UseWindowsPowerShell -WarningAction SilentlyContinue; " + script);

  public void Dispose() => shell?.Dispose();
}
