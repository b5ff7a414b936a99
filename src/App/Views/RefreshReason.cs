/*
 * Nine reasons, numbered implicitly from 0 through 8, so NotFirstControlledRefresh is the default
 * value.
 */
using System.CodeDom.Compiler;

namespace App.Views
{
  internal enum RefreshReason
  {
    NotFirstControlledRefresh,
    NotRejectedPrerequisite,
    SnapshotChangedOrUnreadable,
    OwnershipLost,
    Cancelled,
    PrerequisiteChanged,
    CanonicalReadFailed,
    ExternalChangeDetected,
    RetryAttempted
  }
}
