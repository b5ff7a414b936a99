/*
 * Pairs a driver setting entry with its candidate values and current value. It also defines a
 * default option as an optional id plus a parsed value.
 */
using System.Collections.Generic;

public struct SettingValueState
{
	private DriverSetting _driverSetting;
	public SettingEntry2 SettingItem
	{
		// A readonly getter can be read on readonly struct instances without a defensive copy.
		readonly get;
		set;
	}

	public List<IKeyValueStore> Values { get; }

	public IKeyValueStore CurrentValue { readonly get; private set; }
}
public sealed class DefaultOption
{
	public string? DefaultId { get; set; }

	public ParsedValue? Value { get; set; }
}
