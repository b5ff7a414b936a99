using System;

internal static class ExchangeHelpers
{
    private static readonly TimeSpan timeout;
}
