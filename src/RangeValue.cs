/*
 * Holds an integer minimum and maximum plus SessionCredentials.
 */
using System.Runtime.Versioning;
using System.Text.Json;

internal sealed class RangeValue
{
    private readonly int minimum;
    private readonly int maximum;
    private readonly SessionCredentials credentials;
}
