using System.Collections.Generic;

internal sealed class AnalysisService
{
    private static readonly IReadOnlyList<string> names;
}
