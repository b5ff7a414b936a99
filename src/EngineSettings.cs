/*
 * Carries run settings: sample, warmup and repeat counts, threshold, thread limit, trace,
 * diagnostics and timeout switches, output directory and priorities.
 */
using System;
using System.Collections.Generic;

internal sealed class EngineSettings
{
    private static readonly EngineSettings _default;
    private readonly int _sampleCount;
    private readonly int _warmupCount;
    private readonly int _repeatCount;
    private readonly bool _verbose;
    private readonly float _threshold;
    private readonly bool _strictMode;
    private readonly int _maxThreads;
    private readonly bool _collectTrace;
    private readonly bool _allowDiagnostics;
    private readonly Func<string> _versionProvider;
    private readonly string _outputDirectory;
    private readonly IReadOnlyList<int> _priorities;
    private readonly bool _enforceTimeout;
    private readonly TimeSpan _timeout;
    /// <summary>
    /// Time comes either as an optional fixed value or through a clock delegate, just as the
    /// version has both a string and a provider delegate.
    /// </summary>
    private readonly DateTime? _fixedTime;
    private readonly Func<DateTime> _clock;

    public string Version { get; init; }
}
