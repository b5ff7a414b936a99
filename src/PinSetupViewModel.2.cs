/// <summary>
/// State for a PIN page that either sets a PIN, entered twice, or removes it; IsRemoveMode picks
/// which section is visible. Every property is a plain auto-property or computed, so none raises
/// change notices through these accessors.
/// </summary>
internal sealed class PinSetupViewModel : NotifyingModel
{
    public bool IsRemoveMode { get; private set; }
    public System.Windows.Visibility SetupVisibility => IsRemoveMode ? System.Windows.Visibility.Collapsed : System.Windows.Visibility.Visible;
    public System.Windows.Visibility RemoveVisibility => IsRemoveMode ? System.Windows.Visibility.Visible : System.Windows.Visibility.Collapsed;
    public string StatusText { get; set; }
    public System.Windows.Media.SolidColorBrush StatusBrush { get; set; }
    public bool IsBusy { get; private set; }
    public string FirstPin { get; set; }
    public string SecondPin { get; set; }
    public DelegateCommand SaveCommand { get; }
    public DelegateCommand DeleteCommand { get; }
    public DelegateCommand BackCommand { get; }
}
