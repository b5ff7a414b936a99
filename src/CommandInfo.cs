using System;
using System.Collections.Generic;
using System.Globalization;
using System.Linq;

internal sealed class CommandInfo : ObservableModel
{
    private CommandDescriptor _descriptor;

    public CommandInfo(CommandDescriptor descriptor)
    {
        _descriptor = descriptor;
    }

    public string Command => _descriptor.Command;

    public string Description => InLanguage(_descriptor.Description);

    public bool Matches(string query) => Matches(query, Command, Description);

    /// <summary>
    /// The description in the user's language, else in English, else the first there is.
    /// </summary>
    internal static string InLanguage(Dictionary<string, string> description) => description == null ? null
        : description.TryGetValue(CultureInfo.CurrentUICulture.TwoLetterISOLanguageName, out string text) || description.TryGetValue("en", out text) ? text
        : description.Values.FirstOrDefault();

    /// <summary>
    /// Whether the query (no query matches all) stands in one of the texts, whatever its case.
    /// </summary>
    internal static bool Matches(string query, params string[] texts) =>
        string.IsNullOrWhiteSpace(query) || texts.Any(text => text?.Contains(query.Trim(), StringComparison.OrdinalIgnoreCase) == true);
}
