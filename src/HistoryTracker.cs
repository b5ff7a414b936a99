/*
 * Implements IDriverSettingsReader over a list of DriverSettingsRecord entries held in a readonly
 * field.
 */
using System.Collections.Generic;

public sealed partial class HistoryTracker : IDriverSettingsReader
{
    private readonly List<DriverSettingsRecord> _records;
}
