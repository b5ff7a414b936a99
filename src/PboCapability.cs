/*
 * Reports, for one AMD PBO control, whether it is enabled, qualified, readable and editable. It
 * also gives an optional baseline in MHz, a frequency range and a reason.
 */
using IxvoZa.Modules.AppFeatures.Modules.AmdPboTuner.Protocol;

internal sealed class PboCapability
{
    public AmdPboControl Control { get; init; }

    public bool ProductEnabled { get; init; }

    public bool TelemetryQualified { get; init; }

    public bool ReadbackAvailable { get; init; }

    public bool ReadbackRequired { get; init; }

    public uint? BaselineMhz { get; init; }

    public FrequencyRange Range { get; init; }

    public bool Editable { get; init; }

    public string Reason { get; init; }
}
