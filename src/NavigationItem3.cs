/*
 * Navigation entry with a composite-key path and a label, plus a category and a lookup from device
 * to category.
 */
using System.Collections.Generic;

internal sealed class NavigationItem3
{
	public static readonly StringValue menuStyle;

	private CategoryMapping _category;
	private IReadOnlyDictionary<DeviceMapping, CategoryMapping> _categoryByDevice;

	public CompositeKey Path { get; set; }

	public string Label { get; set; }
}
