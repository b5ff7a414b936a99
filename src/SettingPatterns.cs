/*
 * Holds separate string lists for aliases, general patterns, and token, stable ID and form set
 * patterns; each starts null until assigned.
 */
using System.Collections.Generic;

public sealed class SettingPatterns {
    public List<string> Aliases { get; set; }
    public List<string> Patterns { get; set; }
    public List<string> TokenPatterns { get; set; }
    public List<string> StableIdPatterns { get; set; }
    public List<string> FormSetPatterns { get; set; }
}
