/*
 * Holds one public static list of strings that all code can share.
 */
using System.Collections.Generic;

internal sealed class FileQueue
{
	public static List<string> Files;
}
