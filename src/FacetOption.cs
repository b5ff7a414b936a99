/*
 * Serializable record of one published submission: its submission and run ids, publication time,
 * optional score, CPU and GPU strings and an active flag, each under the serialized name given on
 * its property. String setters reject null with ArgumentNullException, and the value-type members
 * take any value.
 */
using System;
using System.Text.Json.Serialization;
using App.Views;

internal sealed class FacetOption
{
    private string submissionId;

    private string runId;

    /// <summary>
    /// Stored exactly as given; the setter neither converts nor checks DateTimeKind, so a local
    /// time stays local despite the Utc name.
    /// </summary>
    private System.DateTime publishedUtc;

    /// <summary>
    /// Nullable, so a submission without a score keeps null rather than 0.
    /// </summary>
    private double? score;

    private string cpu;

    private string gpu;

    /// <summary>
    /// Stays false until it is set.
    /// </summary>
    private bool isActive;

    [SerializedName("submissionId")]
    public string SubmissionId
    {
        get
        {
            return submissionId;
        }
        set
        {
            submissionId = value ?? throw new System.ArgumentNullException(nameof(value));
        }
    }

    [SerializedName("runId")]
    public string RunId
    {
        get
        {
            return runId;
        }
        set
        {
            runId = value ?? throw new System.ArgumentNullException(nameof(value));
        }
    }

    [SerializedName("publishedUtc")]
    public System.DateTime PublishedUtc
    {
        get
        {
            return publishedUtc;
        }
        set
        {
            publishedUtc = value;
        }
    }

    [SerializedName("score")]
    public double? Score
    {
        get
        {
            return score;
        }
        set
        {
            score = value;
        }
    }

    [SerializedName("cpu")]
    public string Cpu
    {
        get
        {
            return cpu;
        }
        set
        {
            cpu = value ?? throw new System.ArgumentNullException(nameof(value));
        }
    }

    [SerializedName("gpu")]
    public string Gpu
    {
        get
        {
            return gpu;
        }
        set
        {
            gpu = value ?? throw new System.ArgumentNullException(nameof(value));
        }
    }

    [SerializedName("isActive")]
    public bool IsActive
    {
        get
        {
            return isActive;
        }
        set
        {
            isActive = value;
        }
    }
}
