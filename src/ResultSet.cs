using System.Collections.Generic;

/// <summary>
/// The outcome of writing device policies: how many devices were written and the errors met.
/// </summary>
public class ResultSet
{
    public int Applied { get; set; }

    public List<string> Errors { get; } = new List<string>();
}
