using System;
using System.Collections.Generic;

[Flag]
internal sealed partial class StringComparerCache2 : IEqualityComparer<ExePath>
{
    private static StringComparerCache2 instance;
    private readonly StringComparison comparison;

    public static StringComparerCache2 Default
    {
        get => instance;
    }
}
