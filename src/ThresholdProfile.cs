/*
 * Holds an optional background CPU warning percentage, serialized as
 * background_cpu_warning_percent; it stays null when no value is given.
 */
using System.Text.Json.Serialization;
using App.Views;

internal sealed class ThresholdProfile
{
    private double? backgroundCpuWarningPercent;

    [SerializedName("background_cpu_warning_percent")]
    public double? BackgroundCpuWarningPercent
    {
        get
        {
            return backgroundCpuWarningPercent;
        }
        set
        {
            backgroundCpuWarningPercent = value;
        }
    }
}
