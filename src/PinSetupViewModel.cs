/*
 * Holds bindable state for a PIN screen that either sets a PIN or removes one. Every setter goes
 * through SetProperty, so bound controls refresh on change. Only the class itself can switch the
 * mode or busy flags, while the PIN text and status are written from outside.
 */
using System.Windows;
using System.Windows.Media;

internal sealed class PinSetupViewModel : ObservableModel
{
    private bool _isRemoveMode;
    public bool IsRemoveMode
    {
        get => _isRemoveMode;
        private set
        {
            if (SetProperty(ref _isRemoveMode, value))
            {
                OnPropertyChanged(nameof(SetupVisibility));
                OnPropertyChanged(nameof(RemoveVisibility));
            }
        }
    }

    public Visibility SetupVisibility => IsRemoveMode ? Visibility.Collapsed : Visibility.Visible;
    public Visibility RemoveVisibility => IsRemoveMode ? Visibility.Visible : Visibility.Collapsed;

    private bool _isBusy;
    private string _statusText = "";
    public string StatusText
    {
        get => _statusText;
        set => SetProperty(ref _statusText, value);
    }

    /// <summary>
    /// Looked up when the object is built, so Application.Current must exist and must define
    /// PrimaryTextBrush, or constructing the model throws.
    /// </summary>
    private SolidColorBrush _statusBrush = (SolidColorBrush)Application.Current.FindResource("PrimaryTextBrush");
    public SolidColorBrush StatusBrush
    {
        get => _statusBrush;
        set => SetProperty(ref _statusBrush, value);
    }

    public bool IsBusy
    {
        get => _isBusy;
        private set => SetProperty(ref _isBusy, value);
    }

    private string _firstPin = "";
    public string FirstPin
    {
        get => _firstPin;
        set => SetProperty(ref _firstPin, value);
    }

    private string _secondPin = "";

    public string SecondPin
    {
        get => _secondPin;
        set => SetProperty(ref _secondPin, value);
    }

    public RelayCommand SaveCommand { get; }
    public RelayCommand DeleteCommand { get; }
    public RelayCommand BackCommand { get; }
}
