using System.Collections.ObjectModel;
using System.IO;
using System.Management.Automation;
using System.Text.Json;
using System.Threading;
using System.Windows;
using System.Windows.Media.Animation;
using Microsoft.Win32;
using Binding = System.Windows.Data.Binding;
using Application = System.Windows.Application;
using MessageBox = System.Windows.MessageBox;
using Panel = System.Windows.Controls.Panel;
using TextBox = System.Windows.Controls.TextBox;
using File = System.IO.File;
using ComboBox = System.Windows.Controls.ComboBox;
using ScrollViewer = System.Windows.Controls.ScrollViewer;
using RelativeSource = System.Windows.Data.RelativeSource;
using TreeView = System.Windows.Controls.TreeView;
using TreeViewItem = System.Windows.Controls.TreeViewItem;
using System.Windows.Forms;

internal sealed class AppInstallViewModel : NotifyingModel
{
    private App.Views.AppInstallControl installControl;

    private bool appXListIsEnabled;
    private ObservableCollection<AppXViewModel> appXVMs;
    private ObservableCollection<AppXViewModel> appXsInstallVMs;
    public bool searchEnabled;
    private bool isSearching;
    private string searchText;
    private bool isInstalling;
    private DelegateCommand searchCommand;
    private DelegateCommand goBackCommand;
    private string installButtonContent;
    private bool installButtonIsChecked;
    private static CancellationTokenSource cancellationSource;
    private static CancellationToken cancellationToken;
    private bool popularButtonIsEnabled;
    private bool defaultButtonIsEnabled;
    private bool isPopularSelected;
    private DelegateCommand popularCommand;
    private bool isDefaultSelected;
    private DelegateCommand defaultCommand;
    private double progressOpacity;
    private Visibility progressVisibility;
    private double progressValue;
    private string progressText;
    private string installStatusText;
    private System.Windows.Media.SolidColorBrush installStatusColor;
    private double installStatusOpacity;
    private string statusText;
    private System.Windows.Media.SolidColorBrush statusColor;
    private double statusOpacity;

    public bool AppXListIsEnabled
    {
        get;
        set;
    }

    public ObservableCollection<AppXViewModel> AppXVMs
    {
        get;
        set;
    }

    public ObservableCollection<AppXViewModel> AppXsInstallVMs
    {
        get;
        set;
    }

    public string SearchText
    {
        get;
        set;
    }

    public DelegateCommand SearchCommand { get; }

    public DelegateCommand GoBackCommand { get; }

    public string InstallButtonContent
    {
        get;
        set;
    }

    public bool InstallButtonIsChecked
    {
        get;
        set;
    }

    public bool PopularButtonIsEnabled
    {
        get;
        set;
    }

    public bool DefaultButtonIsEnabled
    {
        get;
        set;
    }

    public DelegateCommand PopularCommand { get; }

    public DelegateCommand DefaultCommand { get; }

    public double ProgressOpacity
    {
        get;
        set;
    }

    public Visibility ProgressVisibility
    {
        get;
        set;
    }

    public double ProgressValue
    {
        get;
        set;
    }

    public string ProgressText
    {
        get;
        set;
    }

    public string InstallStatusText
    {
        get;
        set;
    }

    public System.Windows.Media.SolidColorBrush InstallStatusColor
    {
        get;
        set;
    }

    public double InstallStatusOpacity
    {
        get;
        set;
    }

    public string StatusText
    {
        get;
        set;
    }

    public System.Windows.Media.SolidColorBrush StatusColor
    {
        get;
        set;
    }

    public double StatusOpacity
    {
        get;
        set;
    }
}
