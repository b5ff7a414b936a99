/*
 * Holds the bindable results of a performance analysis: bottleneck, boost estimate, privacy,
 * future-proofing and performance-versus-security scores, each with its comment text, plus a flag
 * for when analysis has finished.
 */
using App.Views;

public sealed class PerformanceAnalysisViewModel : NotifyingModel
{
    /// <summary>
    /// Reference to a confirmation page held by this view-model.
    /// </summary>
    private ConfirmPage2 confirmPage;

    /// <summary>
    /// Read by the view to know when the result values below are ready to show.
    /// </summary>
    public bool AnalyzeFinished { get; set; }

    public int BottleneckPercent { get; set; }

    public string BottleneckMainText { get; set; }

    public string BLToolTip { get; set; }

    public string BottleneckComment { get; set; }

    public int BoostEstimate { get; set; }

    public string BoostEstimateComment { get; set; }

    public string BoostEstimatePercent { get; set; }

    public int PrivacyPercent { get; set; }

    public string PrivacyComment { get; set; }

    public int FutureProofPercent { get; set; }

    public string FutureProofComment { get; set; }

    public int PerformanceOverSecurity { get; set; }

    public int OptimizationLevel { get; set; }

    public string PerformanceOverSecurityComment { get; set; }
}
