using System.Collections.Generic;

#nullable disable
public interface ISettingsReader
{
  ResultSink GetResultSink();

  NvidiaX.NVIDIA.Native.NVAPI.NVDRS_SETTING_TYPE? GetSettingType(uint settingId);

  string GetSettingName(uint settingId);

  string GetGroupName(uint settingId);

  uint? GetDwordValue(uint settingId);

  string GetStringValue(uint settingId);

  byte[] GetBinaryValue(uint settingId);

  List<SettingValue<string>> GetStringValues(uint settingId);

  List<SettingValue<uint>> GetDwordValues(uint settingId);

  List<SettingValue<byte[]>> GetBinaryValues(uint settingId);

  List<uint> GetSettingIds();
}
