/*
 * Describes one profile for the PBO tuner module: name, app preset, control, processor generation,
 * CPU model, power, current and thermal limits, a scalar, and display fields such as description,
 * order, risk and visibility.
 */
using IxvoZa.Modules.AppFeatures.Modules.AmdPboTuner.Protocol;

internal sealed class PboTuningProfile
{
    private readonly string _name;
    private readonly TuningParameter2 _appPreset;
    private readonly AmdPboControl _control;
    private readonly ProcessorGeneration _generation;
    private readonly CpuModel _cpuModel;
    /// <summary>
    /// Each limit is nullable, so null means no value was given. The units follow the names:
    /// milliwatts, milliamps, and degrees for the thermal limit.
    /// </summary>
    private readonly int? _pptMilliWatts;
    private readonly int? _tdcMilliAmps;
    private readonly int? _edcMilliAmps;
    private readonly int? _thermalLimitC;
    private readonly uint? _precisionBoostOverdriveScalar;
    private readonly string _sourceName;
    private readonly bool _includedInAll;
    private readonly bool _requiresPowerLimits;
    private readonly string _description;
    private readonly string _article;
    private readonly string _hook;
    private readonly int _order;
    private readonly uint? _count;
    private readonly string _risk;
    private readonly string _clockSparsity;
    private readonly string _notes;
    private readonly bool _isAdvanced;
    private readonly bool _isVisible;

    /// <summary>
    /// Id is the only exposed member, and it is init-only.
    /// </summary>
    public string Id { get; init; }
}
