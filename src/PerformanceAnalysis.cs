/// <summary>
/// Observable model of one analysis run. It holds a finished flag and whole-number scores for
/// bottleneck, privacy, future-proofing, performance over security and optimisation level. It also
/// holds an estimated boost and the text comments and tooltip shown beside each score. Every member
/// is a plain settable value that some other code computes. This class never clamps the percentages
/// to 0–100 and never checks that the comments match the numbers. BoostEstimatePercent is a
/// separate string kept alongside the integer BoostEstimate, and nothing here derives one from the
/// other.
/// </summary>
public sealed class PerformanceAnalysis : ObservableModel {
    private bool analyzeFinished;
    private int bottleneckPercent;
    private string bottleneckMainText;
    private string blToolTip;
    private string bottleneckComment;
    private int boostEstimate;
    private string boostEstimateComment;
    private string boostEstimatePercent;
    private int privacyPercent;
    private string privacyComment;
    private int futureProofPercent;
    private string futureProofComment;
    private int performanceOverSecurity;
    private int optimizationLevel;
    private string performanceOverSecurityComment;
    private App.Views.ConfirmationPage2 confirmationPage;
    private bool stateFlag;

    public bool AnalyzeFinished {
        get;
        set;
    }

    public int BottleneckPercent {
        get;
        set;
    }

    public string BottleneckMainText {
        get;
        set;
    }

    public string BLToolTip {
        get;
        set;
    }

    public string BottleneckComment {
        get;
        set;
    }

    public int BoostEstimate {
        get;
        set;
    }

    public string BoostEstimateComment {
        get;
        set;
    }

    public string BoostEstimatePercent {
        get;
        set;
    }

    public int PrivacyPercent {
        get;
        set;
    }

    public string PrivacyComment {
        get;
        set;
    }

    public int FutureProofPercent {
        get;
        set;
    }

    public string FutureProofComment {
        get;
        set;
    }

    public int PerformanceOverSecurity {
        get;
        set;
    }

    public int OptimizationLevel {
        get;
        set;
    }

    public string PerformanceOverSecurityComment {
        get;
        set;
    }
}
