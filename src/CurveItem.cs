/*
 * Holds one tuning curve entry: its generation, control, converted and raw values, unit, execution
 * mode, command, argument and response words, core mask, label, support flag and optional limits.
 */
using IxvoZa.Modules.AppFeatures.Modules.AmdPboTuner.Protocol;

internal sealed class CurveItem
{
    private readonly ProcessorGeneration _generation;
    private readonly AmdPboControl _control;
    /// <summary>
    /// Both the float value and the raw uint are kept, so the converted and untouched forms travel
    /// together.
    /// </summary>
    private readonly float _value;
    private readonly uint _rawValue;
    private readonly string _unit;
    private readonly ExecutionMode _mode;
    private readonly uint _command;
    private readonly uint _argument;
    private readonly uint _response;
    private readonly ulong _coreMask;
    private readonly string _label;
    private readonly bool _isSupported;
    /// <summary>
    /// Nullable, so an item can exist with either limit unknown.
    /// </summary>
    private readonly float? _minimum;
    private readonly float? _maximum;

    public string CpuName
    {
        get; init;
    }
}
