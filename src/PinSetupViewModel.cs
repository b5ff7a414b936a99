/*
 * Holds bindable state for a PIN screen that either sets a PIN or removes one. Every setter goes
 * through SetProperty, so bound controls refresh on change. Only the class itself can switch the
 * mode or busy flags, while the PIN text and status are written from outside.
 */
using System;
using System.IO;
using System.Linq;
using System.Security.Cryptography;
using System.Threading.Tasks;
using System.Windows;
using System.Windows.Media;
using Newtonsoft.Json;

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

    /// <summary>
    /// The kept PIN: a salted hash, never the PIN itself, in the program's data folder.
    /// </summary>
    internal static string PinFile = Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.LocalApplicationData), "Program", "pin.json");

    public PinSetupViewModel()
    {
        IsRemoveMode = File.Exists(PinFile);
        SaveCommand = new RelayCommand(_ => Run(SaveAsync), _ => !IsBusy);
        DeleteCommand = new RelayCommand(_ => Run(DeleteAsync), _ => !IsBusy);
        BackCommand = new RelayCommand(() => PageNavigator.Instance.GoBack());
    }

    private async void Run(Func<Task<string>> step)
    {
        IsBusy = true;
        string error = await step();
        IsBusy = false;
        StatusBrush = error == null ? (SolidColorBrush)Application.Current.FindResource("PrimaryTextBrush") : Brushes.IndianRed;
        StatusText = error ?? (IsRemoveMode ? "The PIN is set." : "The PIN is removed.");
        FirstPin = SecondPin = "";
    }

    private async Task<string> SaveAsync()
    {
        if (FirstPin.Length < 4 || !FirstPin.All(char.IsAsciiDigit))
        {
            return "A PIN is four or more digits.";
        }
        if (FirstPin != SecondPin)
        {
            return "The two PINs differ.";
        }
        string pin = FirstPin;
        await Task.Run(() => KeepPin(pin));
        IsRemoveMode = true;
        return null;
    }

    private async Task<string> DeleteAsync()
    {
        string pin = FirstPin;
        if (!await Task.Run(() => IsPin(pin)))
        {
            return "The PIN is wrong.";
        }
        File.Delete(PinFile);
        IsRemoveMode = false;
        return null;
    }

    private sealed class PinRecord
    {
        public string Salt { get; set; }
        public string Hash { get; set; }
    }

    private static byte[] Hash(string pin, byte[] salt) => Rfc2898DeriveBytes.Pbkdf2(pin, salt, 100000, HashAlgorithmName.SHA256, 32);

    internal static void KeepPin(string pin)
    {
        byte[] salt = RandomNumberGenerator.GetBytes(16);
        Directory.CreateDirectory(Path.GetDirectoryName(PinFile));
        File.WriteAllText(PinFile, JsonConvert.SerializeObject(new PinRecord { Salt = Convert.ToBase64String(salt), Hash = Convert.ToBase64String(Hash(pin, salt)) }));
    }

    /// <summary>
    /// Whether pin is the kept PIN; false where none is kept.
    /// </summary>
    internal static bool IsPin(string pin)
    {
        if (!File.Exists(PinFile))
        {
            return false;
        }
        PinRecord record = JsonConvert.DeserializeObject<PinRecord>(File.ReadAllText(PinFile));
        return CryptographicOperations.FixedTimeEquals(Hash(pin, Convert.FromBase64String(record.Salt)), Convert.FromBase64String(record.Hash));
    }
}
