/*
 * Keeps one static list of navigation entries shared by all instances, each with a name, an icon,
 * a private view type and an async loader.
 */
using System;
using System.Collections.Generic;
using System.Threading.Tasks;
using System.Windows.Media;

internal sealed class NavigationRegistry
{
	private static List<NavigationEntry> _entries;

	public sealed class NavigationEntry
	{
		private Type _viewType;
		private Func<Task> _loadAsync;

		public string Name { get; set; }

		public DrawingImage Icon { get; set; }
	}
}
