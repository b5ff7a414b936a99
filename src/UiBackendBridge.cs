/*
 * Defines the shapes passed between the UI and a backend: a typed error message, a generic
 * operation result, and serialized error, timing and platform reports. ServiceError fixes its
 * message type to Error and lets only this assembly set its code and text. OperationResult pairs a
 * status and value with OS error codes and a reason, all fixed at creation.
 */
using System;
using System.Collections.Generic;
using App.Views;

public sealed class ServiceError : ConfigBase2
{
    /// <summary>
    /// Fixed to Error for every instance, whatever its code and message.
    /// </summary>
    public override MessageType Type => MessageType.Error;
    [SerializedName("code")]
    public PipeResultCode Code { get; internal set; }
    [SerializedName("message")]
    public string Message { get; internal set; }
}

internal sealed class OperationResult<T>
{
    public DatabaseState Status { get; init; }
    public T Value { get; init; }
    /// <summary>
    /// Nullable, so a missing Win32 code differs from zero, while Hresult is a plain int that is
    /// always present.
    /// </summary>
    internal int? Win32Code { get; init; }
    internal int Hresult { get; init; }
    public string Reason { get; init; }
}

public sealed class ErrorReport
{
    public string Message { get; init; }
}

public sealed partial class ErrorInfo
{
    [SerializedName("code")]
    public string Code { get; set; }
    [SerializedName("category")]
    public string Category { get; set; }
    [SerializedName("message")]
    public string Message { get; set; }
    [SerializedName("details")]
    public string Details { get; set; }
    /// <summary>
    /// Read as an int here, while hresult is kept as a string.
    /// </summary>
    [SerializedName("win32")]
    public int Win32 { get; set; }
    [SerializedName("hresult")]
    public string HResult { get; set; }
    [SerializedName("phase")]
    public string Phase { get; set; }
    [SerializedName("recoverable")]
    public bool Recoverable { get; set; }
}

internal sealed class ErrorEnvelope
{
    [SerializedName("error_schema_version")]
    public string ErrorSchemaVersion { get; set; }
    [SerializedName("error")]
    public ErrorInfo Error { get; set; }
    /// <summary>
    /// The exit code sits beside the error object in the envelope, not inside it.
    /// </summary>
    [SerializedName("exit_code")]
    public int ExitCode { get; set; }
}

internal sealed class TimerLatenessReport
{
    [SerializedName("timer_lateness_ms")]
    public SampleStatistics2 TimerLatenessMs { get; set; }
}

internal sealed class PlatformInfo
{
    [SerializedName("runtime_environment", Precision = EntrySource.Object)]
    public CompatibilityReport RuntimeEnvironment { get; set; }
    [SerializedName("display_name")]
    public string DisplayName { get; set; }
    [SerializedName("build")]
    public string Build { get; set; }
    [SerializedName("architecture")]
    public string Architecture { get; set; }
    [SerializedName("product")]
    public string Product { get; set; }
    [SerializedName("edition")]
    public string Edition { get; set; }
    [SerializedName("display_version")]
    public string DisplayVersion { get; set; }
    [SerializedName("form_factor")]
    public string FormFactor { get; set; }
}

internal sealed class MetricsSnapshot
{
    public IReadOnlyList<DeltaValues> Metrics { get; init; }
}

internal sealed class SessionCredentials
{
    internal sealed class Participant
    {
        /// <summary>
        /// Both members are settable after creation, so a participant's id and secret can be
        /// replaced.
        /// </summary>
        public Guid ParticipantId { get; set; }
        public string Secret { get; set; }
    }
}
