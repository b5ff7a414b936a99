/*
 * Holds the immutable results of one benchmark run. It carries the staged stress-test results, a
 * configuration fingerprint and the number of repeated samples. It also carries an optional target
 * clock, throughput and peak temperature, plus counts for WHEA events and calculation mismatches.
 * Every value is set through init accessors when the object is created, and is read-only after
 * that.
 */
using System.Collections.Generic;

internal sealed class BenchmarkSummary2
{
    private readonly IReadOnlyList<StressTestResult> _Stages;
    private readonly string _ConfigurationFingerprint;
    private readonly int _RepeatedSamples;
    /// <summary>
    /// These three figures are nullable, so a summary can leave them unset. An unset figure reads
    /// as null, not as zero.
    /// </summary>
    private readonly double? _TargetClockMhz;
    private readonly double? _BlocksPerSecond;
    private readonly float? _MaximumTemperatureCelsius;
    private readonly int _WheaCount;
    private readonly int _CalculationMismatches;

    public IReadOnlyList<StressTestResult> Stages { get => this._Stages; init => this._Stages = value; }

    public string ConfigurationFingerprint { get => this._ConfigurationFingerprint; init => this._ConfigurationFingerprint = value; }

    public int RepeatedSamples { get => this._RepeatedSamples; init => this._RepeatedSamples = value; }

    public double? TargetClockMhz { get => this._TargetClockMhz; init => this._TargetClockMhz = value; }

    public double? BlocksPerSecond { get => this._BlocksPerSecond; init => this._BlocksPerSecond = value; }

    public float? MaximumTemperatureCelsius { get => this._MaximumTemperatureCelsius; init => this._MaximumTemperatureCelsius = value; }

    public int WheaCount { get => this._WheaCount; init => this._WheaCount = value; }

    public int CalculationMismatches { get => this._CalculationMismatches; init => this._CalculationMismatches = value; }
}
