/// <summary>
/// Deserialized server reply to a benchmark submission. It holds the protocol version, submission
/// id, validity, visibility, verification, ranking class, representative state and leaderboard
/// eligibility, plus an optional recomputed score, a flag for whether raw data is required, and the
/// receive time.
/// </summary>
internal sealed class ReportOutcome {

    [SerializedName( "protocol_version" )]
    public string ProtocolVersion { get; set; }

    [SerializedName( "submission_id" )]
    public string SubmissionId { get; set; }

    [SerializedName( "validity" )]
    public SubmissionValidity Validity { get; set; }

    [SerializedName( "visibility" )]
    public App.Views.VisibilityState Visibility {
        get;
        set;
    }

    [SerializedName( "verification" )]
    public SubmissionVerification Verification {
        get;
        set;
    }

    [SerializedName( "ranking_class" )]
    public ReleaseChannel RankingClass {
        get;
        set;
    }

    [SerializedName( "representative_state" )]
    public SubmissionRepresentativeState RepresentativeState {
        get;
        set;
    }

    [SerializedName( "leaderboard_eligible" )]
    public bool LeaderboardEligible {
        get;
        set;
    }

    /// <summary>
    /// Nullable, so a reply that gives no score leaves it null rather than 0.
    /// </summary>
    [SerializedName( "recomputed_score" )]
    public double? RecomputedScore {
        get;
        set;
    }

    [SerializedName( "raw_required" )]
    public bool RawRequired {
        get;
        set;
    }

    /// <summary>
    /// Kept as the raw string from the reply. Nothing here parses it into a date.
    /// </summary>
    [SerializedName( "received_utc" )]
    public string ReceivedUtc {
        get;
        set;
    }
}
