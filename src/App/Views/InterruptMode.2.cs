/*
 * Lists the interrupt modes a device can be in, each carrying its display label in a Description
 * attribute.
 */
using System.ComponentModel;

namespace App.Views
{
    public enum InterruptMode
    {
        [Description("MSI-X")]
        ExtendedMsi,
        [Description("MSI")]
        MessageSignaled,
        [Description("Legacy")]
        Legacy,
        [Description("Auto")]
        Auto,
        [Description("Unknown")]
        Unknown,
    }
}
