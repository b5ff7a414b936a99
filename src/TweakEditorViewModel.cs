/*
 * Edits one step of a tweak being edited: its type, path, key, registry value kind and values. The
 * edits go into the step itself; RemoveStepCommand takes the step out of its tweak's editor.
 */
using System.Collections.ObjectModel;
using System.Linq;

internal sealed class TweakEditorViewModel : NotifyingModel
{
	internal RegistryTweak2 registryTarget;

	internal TweakViewModel2 pathPicker;

	public bool isSelected;

	public ObservableCollection<SettingEditorViewModel> valuesStore;

	private DelegateCommand removeStepCommand;

	private ObservableCollection<string> regTypes;

	internal TweakEditorViewModel(RegistryTweak2 step, TweakViewModel2 owner)
	{
		registryTarget = step;
		pathPicker = owner;
		isSelected = true;
		valuesStore = new ObservableCollection<SettingEditorViewModel>((step.Values ?? new()).Select(v => new SettingEditorViewModel(v, this)));
		regTypes = new ObservableCollection<string>(SettingConstants.HandlerNames);
		removeStepCommand = new DelegateCommand(_ => pathPicker.RemoveStep(this));
	}

	public bool OnEdit => isSelected;

	public bool IsRegTweakD => TweakTypeD == "Registry";

	public ObservableCollection<SettingEditorViewModel> ValuesD { get => valuesStore; set => valuesStore = value; }
	public string TweakTypeD { get => registryTarget.TweakType; set => registryTarget.TweakType = value; }
	public string PathD { get => registryTarget.Path; set => registryTarget.Path = value; }
	public string KeyD { get => registryTarget.Key; set => registryTarget.Key = value; }

	public DelegateCommand RemoveStepCommand => removeStepCommand;

	public string TypeD => TweakTypeD;

	public string RegTypeD { get => registryTarget.ValueFormat; set => registryTarget.ValueFormat = value; }
	public ObservableCollection<string> RegTypesD => regTypes;
	public string HideTip { get; }
}
