using System;
using System.Collections.Generic;

internal sealed class CollectionGroup
{
    private readonly Guid id;
    private readonly IReadOnlyList<ProbeResult2> results;
    private readonly bool isComplete;
    private readonly bool isValid;
}
