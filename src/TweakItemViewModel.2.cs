/*
 * View model for one tweak row. The constructor copies a tweak service's descriptive fields into
 * bindable properties and starts loading the icon and default state without awaiting either.
 * Status holds the current state and NewStatus a pending one; their setters notify StatusText,
 * StatusForeground, StatusOpacity and ChangeToTaskVisibility, and NewStatus also HasChanges. The
 * change-to-task command is shown only when a change is pending and a tweak service is present.
 */
using System.Threading;
using System.Threading.Tasks;
using System.Windows;
using System.Windows.Media;
using System.Windows.Media.Imaging;
using App.Views;

internal sealed partial class TweakItemViewModel : NotifyingModel
{
  private TweakService tweakService;

  private TweakEntry type;

  public TweakEntry Type
  {
    get
    {
      return this.type;
    }

    set
    {
      if (this.SetProperty<TweakEntry>(ref this.type, value, null))
      {
        this.OnPropertyChanged("NameClean");
      }
    }
  }

  public string NameClean
  {
    get
    {
      // Drops everything up to and including the first " :: ", e.g. "Privacy :: Disable telemetry"
      // gives "Disable telemetry"; a name without it is returned whole. Name must be non-null
      // here, as Contains is called on it.
      if (!this.name.Contains(" :: "))
      {
        return this.name;
      }

      return this.name.Substring(this.name.IndexOf(" :: ") + 4);
    }
  }
  private string name;

  public string Name
  {
    get
    {
      return this.name;
    }

    set
    {
      // NameClean is derived from Name, so it is notified whenever Name changes.
      if (this.SetProperty<string>(ref this.name, value, null))
      {
        this.OnPropertyChanged("NameClean");
      }
    }
  }
  private string arPath;

  public string ARPath
  {
    get
    {
      return this.arPath;
    }

    set { this.SetProperty<string>(ref this.arPath, value, null); }
  }
  private string description;

  public string Description
  {
    get
    {
      return this.description;
    }

    set { this.SetProperty<string>(ref this.description, value, null); }
  }
  private string runs;

  public string Runs
  {
    get
    {
      return this.runs;
    }

    set { this.SetProperty<string>(ref this.runs, value, null); }
  }
  public BitmapSource iconImage;

  public BitmapSource Icon
  {
    get
    {
      return this.iconImage;
    }
  }
  public string IconSource
  {
    set
    {
      // Starts SetIconAsync and returns at once without awaiting it, so Icon may still hold its
      // old image when this setter returns.
      Task task = this.SetIconAsync(value);
      _ = task.IsCompleted;
    }
  }

  private bool? status;

  public bool? Status
  {
    get
    {
      return this.status;
    }

    set
    {
      if (this.SetProperty<bool?>(ref this.status, value, null))
      {
        this.OnPropertyChanged("StatusText");
        this.OnPropertyChanged("StatusForeground");
        this.OnPropertyChanged("StatusOpacity");
        this.OnPropertyChanged("ChangeToTaskVisibility");
      }
    }
  }
  private bool? newStatus;

  public bool? NewStatus
  {
    get
    {
      return this.newStatus;
    }

    set
    {
      if (this.SetProperty<bool?>(ref this.newStatus, value, null))
      {
        // HasChanges is computed from NewStatus alone, so only this setter notifies it.
        this.OnPropertyChanged("HasChanges");
        this.OnPropertyChanged("StatusText");
        this.OnPropertyChanged("StatusForeground");
        this.OnPropertyChanged("StatusOpacity");
        this.OnPropertyChanged("ChangeToTaskVisibility");
      }
    }
  }
  private bool toDelete;

  public bool ToDelete
  {
    get
    {
      return this.toDelete;
    }

    set { this.SetProperty<bool>(ref this.toDelete, value, null); }
  }

  public bool HasChanges
  {
    get
    {
      // Any non-null NewStatus counts as a pending change, whether true or false.
      return this.NewStatus != null;
    }
  }
  internal bool CanChangeToTask
  {
    get
    {
      return this.tweakService != null;
    }
  }

  public Visibility ChangeToTaskVisibility
  {
    get
    {
      // Collapsed unless a change is pending and a tweak service is present.
      if (!this.HasChanges)
      {
        return Visibility.Collapsed;
      }

      if (!this.CanChangeToTask)
      {
        return Visibility.Collapsed;
      }

      return Visibility.Visible;
    }
  }
  private DelegateCommand changeToTaskCmd;

  public DelegateCommand ChangeToTaskCmd
  {
    get
    {
      if (this.changeToTaskCmd == null)
      {
        // Built on first read and reused afterwards; no can-execute delegate is passed.
        this.changeToTaskCmd = new DelegateCommand((object _) => this.ChangeToTask(), null);
      }

      return this.changeToTaskCmd;
    }
  }

  public string StatusText
  {
    get
    {
      bool? flag = this.Status;
      // True only when Status is true; null and false both count as off.
      bool flag2 = flag.GetValueOrDefault() && flag != null;
      flag = this.NewStatus;
      // With no pending change the text reflects the current state; otherwise a pending false and
      // a pending true each get their own text.
      if (!flag.HasValue)
      {
        return flag2 ? ApplicationBase.Ig(9, 7, 0) : ApplicationBase.Ig(14, 9, 7);
      }

      if (!flag.GetValueOrDefault())
      {
        return ApplicationBase.Ig(23, 8, 0);
      }

      return ApplicationBase.Ig(31, 7, 0);
    }

    set
    {
      this.statusText = value;
      this.OnPropertyChanged("StatusText");
    }
  }
  private string statusText;
  private SolidColorBrush statusForeground;

  public SolidColorBrush StatusForeground
  {
    get
    {
      return this.statusForeground;
    }

    set
    {
      this.SetProperty<SolidColorBrush>(ref this.statusForeground, value, "StatusForeground");
    }
  }
  private double statusOpacity;

  public double StatusOpacity
  {
    get
    {
      return this.statusOpacity;
    }

    set
    {
      this.SetProperty<double>(ref this.statusOpacity, value, "StatusOpacity");
    }
  }
  private CancellationTokenSource statusCancellation;


  /// <summary>
  /// tweakService must not be null, since its members are read at once; IconSource and
  /// LoadDefaultAsync start work that is not awaited, so construction returns before the icon and
  /// defaults are loaded.
  /// </summary>
  public TweakItemViewModel(TweakService tweakService)
  {
    this.tweakService = tweakService;
    this.Type = tweakService.ForComputer;
    this.Name = tweakService.ShortDescription;
    this.ARPath = tweakService.ParentCategory;
    this.Description = tweakService.Description;
    this.Runs = tweakService.SupportedIn;
    this.IconSource = tweakService.IconSource;
    this.LoadDefaultAsync();
  }
}
