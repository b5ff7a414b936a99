/*
 * Keeps five static string sets, named for reserved, allowed, warning, info and error names.
 */
using System.Collections.Generic;

internal sealed class KeywordSets
{
	private static HashSet<string> _reservedNames;

	private static HashSet<string> _allowedNames;

	private static HashSet<string> _warningNames;

	private static HashSet<string> _infoNames;

	private static HashSet<string> _errorNames;
}
