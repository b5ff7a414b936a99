/*
 * Text file document holding a public list of TweakVariable entries, a file path that only the
 * class itself can set, and an encoding.
 */
using System.Collections.Generic;
using System.Text;

public sealed class TextFileDocument : NotifyingModel
{
    public List<TweakVariable> entries;
    private string filePath;
    private Encoding encoding;

    public string FilePath { get; private set; }

    public Encoding Encoding { get; set; }
}
