using System;
using System.Collections.Generic;

internal sealed partial class ProfileSession : IDisposable
{
    internal static readonly Guid SchemeId;
    internal static readonly Guid ProviderId;
    /// <summary>
    /// Because it is static, one lock object is shared by all sessions.
    /// </summary>
    private static readonly object syncRoot;
    private static readonly string sessionName;
    private readonly ProfileRecord2 record;
    private readonly ghb context;
    private readonly Guid? originalScheme;
    private readonly IReadOnlyList<DeviceInfo3> devices;
    private bool started;
    private bool applied;
    private bool restored;
    private bool changed;
    private bool failed;
    private readonly PowerPlanMode mode;
    private readonly Guid? targetScheme;
    private bool disposed;

    /// <summary>
    /// Sets disposed and returns early on any later call. No other field is touched, so the
    /// started, applied and restored flags keep their values.
    /// </summary>
    public void Dispose()
    {
        if (this.disposed)
        {
            return;
        }
        this.disposed = true;
    }
}
