/*
 * Three public, mutable static lists holding names, keys and resource items.
 */
using System.Collections.Generic;

public static class ResourceLists
{
	public static List<string> Names;

	public static List<string> Keys;

	public static List<ResourceItem> Items;
}
