/*
 * Carries the progress of a download or install step for display, and turns the received fraction
 * into percentage text.
 */
using System;

public sealed class TransferProgress
{
    public string StatusMessage
    {
        get => this.statusMessage;
        set => this.statusMessage = value;
    }

    /// <summary>
    /// An explicit progressText wins; otherwise a fraction of 0.5 with totalBytes 1000 shows "50%",
    /// and totalBytes of 0 or less shows "...".
    /// </summary>
    public string ProgressText => this.progressText ?? ((this.totalBytes <= 0) ? "..." : $"{Math.Round(this.fraction * 100.0, 2)}%");

    private int currentStep;
    private int stepCount;
    private string statusMessage;
    private double fraction;
    private long totalBytes;
    private long receivedBytes;
    private InstallStage stage;
    private string progressText;
    private ImageInfo image;
}
