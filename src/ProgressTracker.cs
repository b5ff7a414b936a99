/*
 * Public driver and item lists, a seen-item set that holds no duplicates, and private masks.
 */
using System.Collections.Generic;

public sealed class ProgressTracker : ConfiguredService
{
    public List<DriverSettingsRecord> Drivers;
    public List<auc> Items;
    public HashSet<auc> SeenItems;
    readonly uint[] masks;
}
