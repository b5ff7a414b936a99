/*
 * Models one bindable slider with a key, label, description, step and bounds, and a string Value
 * routed through Set.
 */
using System;

internal sealed class SliderSetting : ObservableModel
{
    private string _value;
    private readonly Action _onChanged;
    /// <summary>
    /// Range and step come from provider delegates, while Step, Minimum and Maximum are get-only
    /// snapshots.
    /// </summary>
    private readonly Func<FrequencyRange> _rangeProvider;
    private readonly Func<int> _stepProvider;
    private readonly string _key;

    public string Key => _key;

    public string Label { get; }

    public string Description { get; }

    public int Step { get; }

    public int Minimum { get; }

    public int Maximum { get; }

    public string Value
    {
        get => _value;
        set => Set(ref _value, value);
    }
}
