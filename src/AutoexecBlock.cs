using System.Collections.Generic;
using System.Text;

/// <summary>
/// Bindable model of one text file: a public, mutable list of variables, an encoding, and a path
/// that only this class may set.
/// </summary>
public sealed class AutoexecBlock : NotifyingModel
{
    public List<TweakVariable> entries;
    private string filePath;
    private Encoding encoding;

    public string FilePath
    {
        get => filePath;
        private set => filePath = value;
    }

    public Encoding Encoding
    {
        get => encoding;
        set => encoding = value;
    }
}
