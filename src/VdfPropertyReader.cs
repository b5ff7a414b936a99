using System;
using System.Collections.Generic;
using System.Linq;
using System.Text.RegularExpressions;
using Gameloop.Vdf;
using Gameloop.Vdf.Linq;

/// <summary>
/// Reads one property of a VDF (Valve KeyValues) text by its key path, such as
/// "UserLocalConfigStore/friends/PersonaName"; keys are compared without case.
/// </summary>
internal sealed class VdfPropertyReader
{
    private readonly string key;
    private Gameloop.Vdf.Linq.VProperty property;

    public VdfPropertyReader(string key)
    {
        this.key = key;
    }

    /// <summary>
    /// The property with its text value; null where the text holds none at the key path.
    /// </summary>
    public VProperty Read(string text)
    {
        string[] path = key.Split('/');
        List<string> blocks = new List<string>();
        string pending = null;
        foreach (Match token in Regex.Matches(text, "\"((?:\\\\.|[^\"\\\\])*)\"|[{}]|//[^\n]*"))
        {
            if (token.Value == "{")
            {
                blocks.Add(pending);
                pending = null;
            }
            else if (token.Value == "}")
            {
                blocks.RemoveRange(Math.Max(blocks.Count - 1, 0), Math.Min(blocks.Count, 1));
            }
            else if (!token.Value.StartsWith("//"))
            {
                string word = token.Groups[1].Value.Replace("\\\"", "\"").Replace("\\\\", "\\");
                if (pending == null)
                {
                    pending = word;
                    continue;
                }
                if (blocks.Append(pending).SequenceEqual(path, StringComparer.OrdinalIgnoreCase))
                {
                    return property = new VProperty { Key = pending, Value = word };
                }
                pending = null;
            }
        }
        return null;
    }
}
