/*
 * Defines read access to driver settings keyed by a numeric ID: type, name, description and label
 * lookups, typed current values, typed lists of observed entries, and enumeration of the known
 * IDs.
 */
using System.Collections.Generic;
using NvidiaX.NVIDIA.Native.NVAPI;

public interface IDriverSettingsReader
{
	/// <summary>
	/// The nullable return type allows null, so callers must check before using the type.
	/// </summary>
	NVDRS_SETTING_TYPE? GetSettingType(uint settingId);

	string GetSettingName(uint settingId);

	string GetSettingDescription(uint settingId);

	string GetSettingLabel(uint settingId);

	/// <summary>
	/// The uint? and ulong? getters can also return null, so callers must check HasValue before
	/// reading.
	/// </summary>
	uint? GetSettingDwordValue(uint settingId);

	ulong? GetSettingQwordValue(uint settingId);

	string GetSettingStringValue(uint settingId);

	byte[] GetSettingBinaryValue(uint settingId);

	List<ObservedValue<string>> GetStringValueEntries(uint settingId);

	List<ObservedValue<uint>> GetDwordValueEntries(uint settingId);

	List<ObservedValue<ulong>> GetQwordValueEntries(uint settingId);

	List<ObservedValue<byte[]>> GetBinaryValueEntries(uint settingId);

	List<uint> EnumerateSettingIds();
}
