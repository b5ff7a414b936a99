internal static class SyncLocks
{
    internal static readonly object LockKey01;
    internal static readonly object LockKey02;
    internal static readonly object LockKey03;
    internal static readonly object LockKey04;
    internal static readonly object LockKey05;
    internal static readonly object LockKey06;
    internal static readonly object LockKey07;
    internal static readonly object LockKey08;
    internal static readonly object LockKey09;
    internal static readonly object LockKey10;
    internal static readonly object LockKey11;
    internal static readonly object LockKey12;
    internal static readonly object LockKey13;
    internal static readonly object LockKey14;
    internal static readonly object LockKey15;
    internal static readonly object LockKey16;
    internal static readonly object LockKey17;
    internal static readonly object LockKey18;
    internal static readonly object LockKey19;
    internal static readonly object LockKey20;
    internal static readonly object LockKey21;
    internal static readonly object LockKey22;
    internal static readonly object LockKey23;
    internal static readonly object LockKey24;
    internal static readonly object LockKey25;
    internal static readonly object LockKey26;
    internal static readonly object LockKey27;
}
