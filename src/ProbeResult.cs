/*
 * Holds the read-only findings of one processor probe. These include the CPU identity and family,
 * consent, elevation and driver state, version numbers and the power plan. They also include
 * requested against observed values, core and CCD counts, reboot and safe-mode flags, AC power,
 * temperature, a message, and the list of step results.
 */
using System;
using Shared = App.Views;
using System.Collections.Generic;

internal sealed class ProbeResult
{
    private readonly string _description;
    private readonly CpuModel _cpuModel;
    private readonly SmuGeneration _smuGeneration;
    private readonly CpuFamily _cpuFamily;
    private readonly ConsentRecord _consent;
    private readonly bool _isElevated;
    private readonly bool _isDriverLoaded;
    private readonly uint? _smuVersion;
    private readonly uint? _firmwareVersion;
    private readonly avn.PowerPlanInfo _powerPlan;
    private readonly uint? _requestedValue;
    private readonly uint? _observedValue;
    private readonly bool _isSupported;
    private readonly bool _isApplied;
    private readonly string _notes;
    private readonly int? _coreCount;
    private readonly bool _isVerified;
    private readonly int? _ccdCount;
    private readonly int? _coresPerCcd;
    private readonly bool _rebootPending;
    private readonly bool _safeModeActive;
    private readonly uint? _responseArgument;
    private readonly bool _isAcPowered;
    private readonly float? _temperature;
    private readonly string _cpuName;
    private readonly string _platform;
    private readonly string _message;
    private readonly DateTime _timestampUtc;
    private readonly IReadOnlyList<StepResult2> _steps;

    /// <summary>
    /// Status and Reason are the only public members and are init-only, so they are set once in the
    /// object initializer.
    /// </summary>
    public Shared.EvaluationState Status { get; init; }

    public string Reason { get; init; }
}
