/*
 * Sealed subclass of ProbeProviderBase that adds no members of its own.
 */
using App.Views;

internal sealed class ProbeProvider : ProbeProviderBase
{
}
