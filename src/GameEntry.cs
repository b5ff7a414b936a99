/*
 * Bindable description of a game executable, with its name, file location, icon, where it was
 * found and an add command. Setting IsAdded also asks the shared startup item list to refresh.
 */
using System.IO;
using System.Security.Cryptography;
using System.Text.Json;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Media.Imaging;
using Microsoft.Win32;
using File = System.IO.File;

public sealed class GameEntry : ObservableModel
{
    private bool _isAdded;
    private string _name;
    private RelayCommand _addCommand;
    private string _exeName;
    private string _exeDir;
    private BitmapSource _icon;
    private string _foundIn;

    public bool IsAdded
    {
        get => _isAdded;
        set
        {
            // The refresh runs after SetField on every assignment, even one that leaves the value
            // unchanged. It is skipped when StartupItems is null, and any exception it throws is
            // swallowed so the setter itself does not throw.
            SetField(ref _isAdded, value);
            try
            {
                STATIC.STATICS.StartupItems?.Refresh();
            }
            catch { }
        }
    }

    public string Name
    {
        get => _name;
        set => SetField(ref _name, value);
    }

    public RelayCommand AddCommand
    {
        get => _addCommand;
        set => SetField(ref _addCommand, value);
    }

    public string ExeName
    {
        get => _exeName;
        set => SetField(ref _exeName, value);
    }

    public string ExeDir
    {
        get => _exeDir;
        set => SetField(ref _exeDir, value);
    }

    public BitmapSource Icon
    {
        get => _icon;
        set => SetField(ref _icon, value);
    }

    public string FoundIn
    {
        get => _foundIn;
        set => SetField(ref _foundIn, value);
    }
}
