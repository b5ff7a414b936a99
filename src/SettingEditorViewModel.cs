/*
 * Exposes one value of a tweak step to the editor view, taking its name and value types from
 * settingDefinition and checking them against the lookup tables in SettingConstants.
 */
using System;
using System.Collections.Generic;
using System.Linq;

internal sealed class SettingEditorViewModel : NotifyingModel
{
	internal ValueDescriptor settingDefinition;

	internal TweakEditorViewModel settingHandler;

	internal SettingEditorViewModel(ValueDescriptor value, TweakEditorViewModel step)
	{
		settingDefinition = value;
		settingHandler = step;
	}

	public bool OnEdit => settingHandler.OnEdit;

	public bool IsReadOnly => SettingConstants.ReadOnlySettings.Contains(settingDefinition.ValueName);

	public List<string> ValueTypesD => settingDefinition.ValueTypes;

	/// <summary>
	/// The data the value writes; edits go into the value itself.
	/// </summary>
	public string ValueD { get => settingDefinition.Value; set => settingDefinition.Value = value; }

	/// <summary>
	/// When the setting's name has no entry in ValueHandlers, falls back to the second entry of
	/// HandlerNames.
	/// </summary>
	public string ValueHandlerD => settingDefinition.ValueName != null && SettingConstants.ValueHandlers.TryGetValue(settingDefinition.ValueName, out string value) ? value : SettingConstants.HandlerNames[1];

	/// <summary>
	/// SequenceEqual needs the same items in the same order, so a list holding the right values
	/// reordered gives false; a null ValueTypes list throws.
	/// </summary>
	public bool ContainsOpt => ValueTypesD.SequenceEqual(SettingConstants.OptValues);

	public bool ContainsOn => ValueTypesD.SequenceEqual(SettingConstants.OnValues);

	public bool ContainsOff => ValueTypesD.SequenceEqual(SettingConstants.OffValues);

	public bool ContainsBest => ValueTypesD.SequenceEqual(SettingConstants.BestValues);

	public bool ContainsDefault => ValueTypesD.SequenceEqual(SettingConstants.DefaultValues);
}
