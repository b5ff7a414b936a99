public class CoreTuningViewModel : ObservableModel
{
    private int value;
    private bool isSelected;

    public int Minimum { get; init; }

    public int Maximum { get; init; }

    public int Value
    {
        get => this.value;
        set => SetProperty(ref this.value, System.Math.Max(this.Minimum, System.Math.Min(this.Maximum, value)));
    }

    public bool IsSelected
    {
        get => this.isSelected;
        set => SetProperty(ref this.isSelected, value);
    }
}
