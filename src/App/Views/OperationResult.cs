/*
 * Named outcomes for resolve, update, read, table, snapshot, refresh and workload-quality checks,
 * split into success and failure cases.
 */
namespace App.Views;

internal enum OperationResult
{
    /// <summary>
    /// Declared first, so it is the value zero and the enum's default.
    /// </summary>
    ResolveSuccess,
    UpdateSuccess,
    UpdateRejectedPrerequisite,
    UpdateFailure,
    ReadSuccess,
    ReadFailure,
    LiveTableObserved,
    StaticTableObserved,
    SnapshotReadable,
    SnapshotRefreshSuccessful,
    ContinuouslyChanging,
    StageRefreshResponsive,
    ExternalOrFirmwareChangeObserved,
    StaticSnapshot,
    WorkloadQualityValid,
    WorkloadQualityInvalid,
    FirstRefreshRecovered
}
