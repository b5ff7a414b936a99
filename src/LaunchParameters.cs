using System.Collections.Generic;
using System.Linq;

/// <summary>
/// The chosen launch parameters, each a switch with its value (none for a plain switch), in the
/// order they were chosen.
/// </summary>
public sealed class LaunchParameters : List<KeyValuePair<string, string>>
{
    /// <summary>
    /// The command line of the parameters; a value with a space is quoted.
    /// </summary>
    public string BuildArguments() =>
        string.Join(" ", this.Select(parameter => string.IsNullOrEmpty(parameter.Value) ? parameter.Key : parameter.Value.Contains(' ') ? $"{parameter.Key} \"{parameter.Value}\"" : $"{parameter.Key} {parameter.Value}"));
}
