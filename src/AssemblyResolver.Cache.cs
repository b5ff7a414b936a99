/*
 * Declares state only: a string-keyed table of entries shared across threads, and a flag that each
 * thread holds separately.
 */
using System.Collections.Generic;
using System.Reflection;

internal sealed partial class AssemblyResolver
{
	private static readonly Assembly _assembly;

	private static volatile Dictionary<string, AssemblyEntry> _entries;

	/// <summary>
	/// ThreadStatic gives every thread its own copy of this flag, starting false.
	/// </summary>
	[global::System.ThreadStatic]
	private static bool _resolving;

	private sealed class AssemblyEntry
	{
		private readonly string _name;

		private volatile Assembly _assembly;
	}
}
