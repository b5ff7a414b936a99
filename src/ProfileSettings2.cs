/*
 * Mutable settings profile holding a name, ten float parameters, five Boolean flags, a ByteFlags
 * value and ProfileExtras; none of its fields are read-only.
 */
using System.Collections.Concurrent;

public sealed class ProfileSettings2
{
    private string name;
    private float param1;
    private float param2;
    private float param3;
    private float param4;
    private float param5;
    private float param6;
    private float param7;
    private float param8;
    private float param9;
    private float param10;
    private bool flag1;
    private bool flag2;
    private bool flag3;
    private bool flag4;
    private bool flag5;
    private ByteFlags flags;
    private ProfileExtras extras;
}
