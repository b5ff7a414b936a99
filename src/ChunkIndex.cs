/*
 * Settings reader backed by a list of display setting entries.
 */
using System.Collections.Generic;

public sealed class ChunkIndex : ISettingsReader
{
    private readonly List<DisplaySettingInfo> displaySettings;
}
