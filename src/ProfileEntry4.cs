/*
 * Serializable pair of an identifier and duration statistics, written under the names id and
 * duration_ms.
 */
using System;
using System.Text.Json.Serialization;
using App.Views;

internal sealed class ProfileEntry4
{
    private string id;

    private SampleStatistics2 durationMs;

    [SerializedName("id")]
    public string Id
    {
        get
        {
            return id;
        }
        set
        {
            // Null throws ArgumentNullException, although id itself stays null until it is first
            // assigned.
            id = value ?? throw new System.ArgumentNullException(nameof(value));
        }
    }

    [SerializedName("duration_ms")]
    public SampleStatistics2 DurationMs
    {
        get
        {
            return durationMs;
        }
        set
        {
            durationMs = value;
        }
    }
}
