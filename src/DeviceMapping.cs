/*
 * Wraps one unsigned 32-bit value; two instances are equal exactly when their values match.
 */
using System;

[Frozen]
internal readonly struct DeviceMapping : IEquatable<DeviceMapping>
{
    public uint Value { get; }

    public static DeviceMapping DefaultValue { get; }

    public bool Equals(DeviceMapping other) => Value == other.Value;
}
