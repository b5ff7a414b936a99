/*
 * Exposes one tweak setting to the editor view, taking its name and allowed value types from
 * settingHandler and checking them against the lookup tables in SettingConstants.
 */
using System;
using System.Collections.Generic;
using System.Linq;

internal sealed class SettingEditorViewModel : NotifyingModel
{
	internal ValueDescriptor2 settingDefinition;

	internal TweakEditorViewModel settingHandler;

	public bool OnEdit => settingDefinition.EditingName == settingHandler.Name;

	public bool IsReadOnly => SettingConstants.ReadOnlySettings.Contains(settingHandler.Name);

	public List<string> ValueTypesD => settingHandler.ValueTypes;

	public string ValueD { get; set; }

	/// <summary>
	/// When the setting's name has no entry in ValueHandlers, falls back to the second entry of
	/// HandlerNames.
	/// </summary>
	public string ValueHandlerD => SettingConstants.ValueHandlers.TryGetValue(settingHandler.Name, out string value) ? value : SettingConstants.HandlerNames[1];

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
