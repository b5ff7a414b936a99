/*
 * Describes a processor layout through its model, package, core and thread counts, core and thread
 * id lists, SMU generation, optional CCD count and hybrid flag, but exposes only the package list,
 * as an init-only property.
 */
using System.Collections.Generic;

internal sealed class CpuTopology
{
    private readonly CpuModel model;
    private readonly int packageCount;
    private readonly int coreCount;
    private readonly int threadCount;
    private readonly IReadOnlyList<int> coreIds;
    private readonly IReadOnlyList<int> threadIds;
    private readonly SmuGeneration smuGeneration;
    private readonly int? ccdCount;
    private readonly bool isHybrid;
    private readonly IReadOnlyList<int> packages;
    public IReadOnlyList<int> Packages { get; init; }
}
