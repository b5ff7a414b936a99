/*
 * Row for an installed application. It holds the app's name, executable name and folder, its icon
 * and a FoundIn string. It also holds an added flag and an add command. Every member has a public
 * setter.
 */
using System.Runtime.CompilerServices;
using System.Windows;
using System.Windows.Media.Imaging;

public sealed class InstalledAppViewModel : NotifyingModel
{
    private bool isAdded;
    private string name;
    private DelegateCommand addCommand;
    private string exeName;
    private string exeDir;
    private BitmapSource icon;
    private string foundIn;

    public bool IsAdded { get; set; }

    public string Name { get; set; }

    public DelegateCommand AddCommand { get; set; }

    public string ExeName { get; set; }

    public string ExeDir { get; set; }

    public BitmapSource Icon { get; set; }

    public string FoundIn { get; set; }
}
