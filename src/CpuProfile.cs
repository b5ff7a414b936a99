/*
 * Groups a CPU's name, scope, core counts, vendor and model identity with a hardware verification
 * report and named integer counter values. The identity fields are readonly, so they are fixed
 * once the object is built, while the report and counter map can be replaced.
 */
using System.Collections.Generic;

internal sealed class CpuProfile
{
    private HardwareVerificationReport _verificationReport;
    private IReadOnlyDictionary<string, int> _counterValues;
    private readonly int _physicalCores;
    private readonly int _logicalProcessors;
    private readonly int _performanceCores;
    private readonly int _efficiencyCores;
    private readonly string _vendor;
    private readonly string _architecture;
    private readonly uint _family;
    private readonly int _model;
    private readonly uint _stepping;
    private readonly string _microcode;
    private readonly uint _featureFlags;

    public string CpuName { get; init; }

    public string Scope { get; }
}
