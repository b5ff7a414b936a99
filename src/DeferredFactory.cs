/*
 * Holds a delegate that returns an OptionalValues instance when invoked.
 */
using System;

internal sealed class DeferredFactory
{
    private readonly Func<OptionalValues> factory;
}
