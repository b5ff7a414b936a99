/*
 * Keeps a single static Regex pattern shared by every caller.
 */
using System.Text.RegularExpressions;

#nullable disable
public sealed class RegexHolder
{
  private static Regex pattern;
}
