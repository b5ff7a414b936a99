using System.Collections.ObjectModel;

internal sealed class TweakEditorViewModel : NotifyingModel
{
	internal azz registryTarget;

	internal DebloatItem pathPicker;

	public bool isSelected;

	public ObservableCollection<bgl> valuesStore;

	private DelegateCommand removeStepCommand;

	private ObservableCollection<string> regTypes;

	public bool OnEdit => isSelected;

	public bool IsRegTweakD { get; }

	public ObservableCollection<bgl> ValuesD { get => valuesStore; set => valuesStore = value; }
	public string TweakTypeD { get; set; }
	public string PathD { get; set; }
	public string KeyD { get; set; }

	public DelegateCommand RemoveStepCommand => removeStepCommand;

	public string TypeD { get; }

	public string RegTypeD { get; set; }
	public ObservableCollection<string> RegTypesD => regTypes;
	public string HideTip { get; }
}
