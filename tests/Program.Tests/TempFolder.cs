using System;
using System.Collections.Generic;
using System.IO;

/// <summary>
/// A new folder under the temp path for one test. A program path that the test points into it is
/// put back, and the folder removed with all it holds, when the test disposes it.
/// </summary>
internal sealed class TempFolder : IDisposable
{
    private readonly List<Action> putBack = new List<Action>();

    public TempFolder() => Directory.CreateDirectory(Path);

    public string Path { get; } = System.IO.Path.Combine(System.IO.Path.GetTempPath(), "program-tests-" + Guid.NewGuid().ToString("N"));

    /// <summary>
    /// Points a program path at the given name in the folder until the folder is disposed.
    /// </summary>
    public string Point(Func<string> get, Action<string> set, string name)
    {
        string saved = get();
        putBack.Add(() => set(saved));
        set(System.IO.Path.Combine(Path, name));
        return get();
    }

    public void Dispose()
    {
        putBack.ForEach(action => action());
        try
        {
            Directory.Delete(Path, true);
        }
        catch (IOException)
        {
            // A row's state read that the test did not wait for (a bcdedit run) may still write here.
            System.Threading.Thread.Sleep(500);
            Directory.Delete(Path, true);
        }
    }
}
