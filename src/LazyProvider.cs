/*
 * Holds one read-only delegate that returns a ProfileDescriptor each time it is invoked.
 */
using System;
using System.Collections.Concurrent;
using System.Net.Http;
using System.Security.Cryptography;

internal sealed class LazyProvider
{
    private readonly System.Func<ProfileDescriptor> provider;
}
