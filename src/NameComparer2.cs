using System;
using System.Collections.Generic;

internal sealed partial class NameComparer2 : IEqualityComparer<ComparedItem>
{
    private readonly StringComparison comparison;

    public static NameComparer2 Instance { get; }
}
