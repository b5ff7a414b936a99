/*
 * Holds the state a page-file view binds to, as plain get and set properties. This covers text for
 * the current page file, whether it exists and its free space, each paired with a brush, plus two
 * warning visibilities and the per-disk rows in Disks. It also holds a recommendation text, a
 * status line and an enable command with its button's visibility. There is no logic here, and
 * every value is set from outside except DisksVisibility and EnableCmd, which have only getters.
 */
using System;
using System.Security.Policy;
using System.Security.Principal;
using Microsoft.Win32;

public sealed class PageFileViewModel : NotifyingModel
{
    private readonly App.Views.UpdateOptionsControl optionsControl = new App.Views.UpdateOptionsControl();
    private readonly System.TimeSpan statusDelay;
    private string currentPF;
    private System.Windows.Media.SolidColorBrush currentPFColor;
    private string currentPFExistency;
    private System.Windows.Media.SolidColorBrush currentPFExistsColor;
    private string currentPFFreeSpace;
    private System.Windows.Media.SolidColorBrush currentPFFreeSpacesColor;
    private System.Windows.Visibility pageFileNotSetWarnVisibility;
    private System.Windows.Visibility freeSpaceOnDisksWarnVisibility;
    private bool showDisks;
    private System.Collections.ObjectModel.ObservableCollection<PageFileViewModel.DiskInfo> disks;
    private string pfRecomendationText;
    private System.Windows.Visibility enableButtonVisibility;
    private string statusText;
    private System.Windows.Media.SolidColorBrush statusColor;
    private double statusOpacity;
    private bool hasProblem;
    private readonly System.Windows.Input.ICommand enableCmd;

    public string CurrentPF
    {
        get;
        set;
    }

    public System.Windows.Media.SolidColorBrush CurrentPFColor
    {
        get;
        set;
    }

    public string CurrentPFExistency
    {
        get;
        set;
    }

    public System.Windows.Media.SolidColorBrush CurrentPFExistsColor
    {
        get;
        set;
    }

    public string CurrentPFFreeSpace
    {
        get;
        set;
    }

    public System.Windows.Media.SolidColorBrush CurrentPFFreeSpacesColor
    {
        get;
        set;
    }

    public System.Windows.Visibility PageFileNotSetWarnVisibility
    {
        get;
        set;
    }

    public System.Windows.Visibility FreeSpaceOnDisksWarnVisibility
    {
        get;
        set;
    }

    public bool ShowDisks
    {
        get;
        set;
    }

    /// <summary>
    /// This property has only a getter, so its value can be assigned only inside this class.
    /// </summary>
    public System.Windows.Visibility DisksVisibility
    {
        get;
    }

    public System.Collections.ObjectModel.ObservableCollection<PageFileViewModel.DiskInfo> Disks
    {
        get;
        set;
    }

    public string PFRecomendationText
    {
        get;
        set;
    }

    public System.Windows.Visibility EnableButtonVisibility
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

    public bool HasProblem
    {
        get;
        set;
    }

    /// <summary>
    /// Exposed as ICommand for binding; like DisksVisibility, it has only a getter.
    /// </summary>
    public System.Windows.Input.ICommand EnableCmd
    {
        get;
    }

    /// <summary>
    /// One row of Disks. Each value, including the free size and the two page-file columns, is held
    /// as a string ready to show.
    /// </summary>
    public sealed class DiskInfo : NotifyingModel
    {
        private string letter;
        private string type;
        private string freeSize;
        private string pfEnabled;
        private string pfRecommended;

        public string Letter
        {
            get;
            set;
        }

        public string Type
        {
            get;
            set;
        }

        public string FreeSize
        {
            get;
            set;
        }

        public string PFEnabled
        {
            get;
            set;
        }

        public string PFRecommended
        {
            get;
            set;
        }
    }
}
