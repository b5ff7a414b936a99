/*
 * Holds the state of one benchmark submission as a plain property bag, serialized under the
 * snake_case names on each property. Every setter stores its value as given, with no checks. No
 * field has an initializer, so both lists and every string start as null until set.
 */
using App.Views;
using IxvoZa.Modules.PcBenchmark.Online.Contracts;
using System;
using System.Collections.Generic;

internal sealed class BenchmarkSubmissionRecord
{
	private string runId;

	private string submissionId;

	private SubmissionStatus status;

	private PcBenchmarkVerificationLevel verificationLevel;

	/// <summary>
	/// Nullable, so null means no server score has been stored, as distinct from a score of zero.
	/// </summary>
	private double? serverRecomputedScore;

	private string protocolIdentityHash;

	private List<RankingEntry> ranks;

	/// <summary>
	/// Nullable, so a record can carry no reason code at all.
	/// </summary>
	private ReasonCode? lastReasonCode;

	/// <summary>
	/// Holds default(DateTimeOffset) until set; the type keeps no separate flag for an attempt that
	/// never happened.
	/// </summary>
	private DateTimeOffset lastAttemptUtc;

	private bool rawUploadConsent;

	private string rawTicketSubmissionId;

	/// <summary>
	/// Starts null, not empty, so code that reads it must allow for a list that was never set.
	/// </summary>
	private List<PackageAsset> requiredArtifacts;

	[SerializedName("run_id")]
	public string RunId
	{
		get
		{
			return runId;
		}
		set
		{
			runId = value;
		}
	}

	[SerializedName("submission_id")]
	public string SubmissionId
	{
		get
		{
			return submissionId;
		}
		set
		{
			submissionId = value;
		}
	}

	[SerializedName("status")]
	public SubmissionStatus Status
	{
		get
		{
			return status;
		}
		set
		{
			status = value;
		}
	}

	[SerializedName("verification_level")]
	public PcBenchmarkVerificationLevel VerificationLevel
	{
		get
		{
			return verificationLevel;
		}
		set
		{
			verificationLevel = value;
		}
	}

	[SerializedName("server_recomputed_score")]
	public double? ServerRecomputedScore
	{
		get
		{
			return serverRecomputedScore;
		}
		set
		{
			serverRecomputedScore = value;
		}
	}

	[SerializedName("protocol_identity_hash")]
	public string ProtocolIdentityHash
	{
		get
		{
			return protocolIdentityHash;
		}
		set
		{
			protocolIdentityHash = value;
		}
	}

	[SerializedName("ranks")]
	public List<RankingEntry> Ranks
	{
		get
		{
			return ranks;
		}
		set
		{
			ranks = value;
		}
	}

	[SerializedName("last_reason_code")]
	public ReasonCode? LastReasonCode
	{
		get
		{
			return lastReasonCode;
		}
		set
		{
			lastReasonCode = value;
		}
	}

	[SerializedName("last_attempt_utc")]
	public DateTimeOffset LastAttemptUtc
	{
		get
		{
			return lastAttemptUtc;
		}
		set
		{
			lastAttemptUtc = value;
		}
	}

	[SerializedName("raw_upload_consent")]
	public bool RawUploadConsent
	{
		get
		{
			return rawUploadConsent;
		}
		set
		{
			rawUploadConsent = value;
		}
	}

	[SerializedName("raw_ticket_submission_id")]
	public string RawTicketSubmissionId
	{
		get
		{
			return rawTicketSubmissionId;
		}
		set
		{
			rawTicketSubmissionId = value;
		}
	}

	[SerializedName("required_artifacts")]
	public List<PackageAsset> RequiredArtifacts
	{
		get
		{
			return requiredArtifacts;
		}
		set
		{
			requiredArtifacts = value;
		}
	}
}
