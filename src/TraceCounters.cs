/*
 * Serializable counters from a trace: events, buffers and overflowed presents. Each one is a
 * nullable long, so a counter that was never supplied stays null instead of reading as zero.
 */
using System.Text.Json.Serialization;
using App.Views;

internal sealed class TraceCounters
{
    private long? events;

    private long? buffers;

    private long? overflowedPresents;

    [SerializedName("events")]
    public long? Events
    {
        get
        {
            return events;
        }
        set
        {
            events = value;
        }
    }

    [SerializedName("buffers")]
    public long? Buffers
    {
        get
        {
            return buffers;
        }
        set
        {
            buffers = value;
        }
    }

    /// <summary>
    /// No relation among the three counters is enforced; each one is stored as given.
    /// </summary>
    [SerializedName("overflowed_presents")]
    public long? OverflowedPresents
    {
        get
        {
            return overflowedPresents;
        }
        set
        {
            overflowedPresents = value;
        }
    }
}
