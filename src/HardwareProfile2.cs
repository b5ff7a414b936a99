/*
 * Snapshot of a stability status and the core groups it applies to.
 */
using System.Collections.Generic;
using App.Views;

internal sealed class HardwareProfile2
{
    public StabilityStatusKind Status { get; set; }

    /// <summary>
    /// Init-only, so the list can be assigned only during object initialization.
    /// </summary>
    public IReadOnlyList<CoreGroup> Cores { get; init; }
}
