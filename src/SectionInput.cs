/*
 * Describes one timed section: a zero point and core and display endpoints as strings, a
 * pre-signal lateness report, per-stage timings and segment entries. It also records display
 * availability as text, with a reason string.
 */
using System.Collections.Generic;

internal sealed class SectionInput
{
    [SerializedName("zero_point")]
    public string ZeroPoint { get; set; }

    [SerializedName("core_endpoint")]
    public string CoreEndpoint { get; set; }

    [SerializedName("display_endpoint")]
    public string DisplayEndpoint { get; set; }

    [SerializedName("pre_signal")]
    public TimerLatenessReport PreSignal { get; set; }

    [SerializedName("stages")]
    public List<StageTiming> Stages { get; set; }

    [SerializedName("segments")]
    public List<ProfileEntry4> Segments { get; set; }

    [SerializedName("display_availability")]
    public string DisplayAvailability { get; set; }

    [SerializedName("display_reason")]
    public string DisplayReason { get; set; }
}
