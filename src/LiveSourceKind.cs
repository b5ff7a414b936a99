/// <summary>
/// Enumerates live-source kinds; Unknown is value zero and so the default.
/// </summary>
internal enum LiveSourceKind
{
    Unknown,
    ExplicitLive,
    ExternalOrFirmwareLive,
    StageRefreshResponsive,
    StaticFallback,
    UpdateFailure,
    WorkloadInvalid,
}
