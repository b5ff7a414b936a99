/*
 * Drives a dialog that makes a desktop shortcut for a chosen installation folder. The selected
 * descriptor holds the folder path in InstanceId and supplies the argument string through its
 * parameters. The preset commands switch launch options, and option and folder changes end in
 * SetFeedback. SetFeedback stores the message and raises change notices for every derived display
 * property. Create builds a shell link through COM and points it at Startup.exe in that folder,
 * with the arguments and the folder as working directory. It then saves the link to the desktop,
 * and any exception becomes the shown message.
 */
using System;
using System.IO;
using System.Linq;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Media;

internal sealed class ShortcutViewModel : ObservableModel
{
    private readonly PackageCatalog catalog;
    private DeviceDescriptor2? selectedDevice;
    private string? shortcutName;
    private string? feedback;
    private readonly System.Collections.ObjectModel.ObservableCollection<OptionGroup> groups = [];
    private readonly System.Collections.ObjectModel.ObservableCollection<OptionItem> options = [];
    private readonly RelayCommand optimalCommand;
    private readonly RelayCommand maximumCommand;
    private readonly RelayCommand refreshCommand;
    private readonly RelayCommand createCommand;

    public System.Collections.ObjectModel.ObservableCollection<OptionGroup> Groups => this.groups;
    public System.Collections.ObjectModel.ObservableCollection<OptionItem> Options => this.options;
    public RelayCommand OptimalCommand => this.optimalCommand;
    public RelayCommand MaximumCommand => this.maximumCommand;
    public RelayCommand RefreshCommand => this.refreshCommand;
    public RelayCommand CreateCommand => this.createCommand;

    public string? ShortcutName
    {
        get => this.shortcutName;
        set
        {
            // SetProperty returns true only on a real change, so bindings on CanCreate are
            // refreshed only when the name actually changes.
            if (this.SetProperty(ref this.shortcutName, value))
            {
                this.OnPropertyChanged(nameof(this.CanCreate));
            }
        }
    }

    /// <summary>
    /// The installation's folder, as the user gives it; the installation is made from it.
    /// </summary>
    public string? InstallationFolder
    {
        get => this.selectedDevice?.InstanceId;
        set
        {
            // A blank value clears the selection. Otherwise spaces are trimmed first and quotes
            // second, so `  "D:\Apps\Tool"  ` becomes `D:\Apps\Tool`.
            this.selectedDevice = string.IsNullOrWhiteSpace(value) ? null : new DeviceDescriptor2 { InstanceId = value.Trim().Trim('"'), Source = "chosen folder" };
            // Needed because the summary, arguments and CanCreate all read the replaced selection.
            // It also clears any earlier error.
            this.SetFeedback(null);
        }
    }

    /// <summary>
    /// The shortcut to the given installation; options are the launch options it offers.
    /// </summary>
    public ShortcutViewModel(PackageCatalog catalog, DeviceDescriptor2? device)
    {
        this.catalog = catalog;
        this.selectedDevice = device;
        // Optimal turns on only the recommended options and turns the rest off. Maximum turns all
        // of them on.
        this.optimalCommand = new RelayCommand(() => this.SetOptions(option => option.IsRecommended));
        this.maximumCommand = new RelayCommand(() => this.SetOptions(_ => true));
        // Sets an error only when no installation is selected and clears feedback otherwise.
        // Either way the derived properties are raised again.
        this.refreshCommand = new RelayCommand(() => this.SetFeedback(this.selectedDevice is null ? "No installation is selected." : null));
        // Can-execute reads CanCreate, so creation needs both a selection and a usable name.
        this.createCommand = new RelayCommand(_ => this.Create(), _ => this.CanCreate);
    }

    private void SetOptions(Func<OptionItem, bool> isOn)
    {
        foreach (OptionItem option in this.options)
        {
            // Every option is assigned, so options a preset leaves out are switched off rather
            // than left as they were.
            option.IsEnabled = isOn(option);
        }
        this.SetFeedback(null);
    }

    /// <summary>
    /// Shows the message (null for none) and reads the installation's arguments again.
    /// </summary>
    private void SetFeedback(string? message)
    {
        this.feedback = message;
        // Arguments and the preview are computed on each read, so raising them makes the view pick
        // up the current option state. CanCreate is included because it also depends on the
        // selection.
        foreach (string name in new[] { nameof(this.Arguments), nameof(this.InstallationSummary), nameof(this.CommandPreview), nameof(this.FeedbackMessage), nameof(this.FeedbackForeground), nameof(this.FeedbackVisibility), nameof(this.CanCreate) })
        {
            this.OnPropertyChanged(name);
        }
    }

    /// <summary>
    /// Puts a shortcut on the desktop that starts the installation's Startup.exe with the arguments.
    /// </summary>
    private void Create()
    {
        try
        {
            // Creates the shell's link object from its COM class id and uses it through the link
            // interface. The same object is cast to the file interface below to save it.
            ImageLoader.IShellLinkNative link = (ImageLoader.IShellLinkNative)Activator.CreateInstance(Type.GetTypeFromCLSID(new Guid("00021401-0000-0000-C000-000000000046")));
            // There is no null check here, because Create is reached through the command, whose
            // can-execute requires a selection.
            link.WritePath(Path.Combine(this.selectedDevice.InstanceId, "Startup.exe"));
            // Null arguments become an empty string, so the link carries no arguments.
            link.WriteArguments(this.Arguments ?? string.Empty);
            link.WriteWorkingDirectory(this.selectedDevice.InstanceId);
            string invalid = new string(Path.GetInvalidFileNameChars());
            // Invalid file name characters are dropped, so "My:Game?" becomes "MyGame".
            string name = string.Concat(this.ShortcutName.Where(c => !invalid.Contains(c)));
            ((ImageLoader.IFileDocument)link).Save(Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.DesktopDirectory), name + ".lnk"), true);
            // Success clears any earlier error, so the feedback line collapses.
            this.SetFeedback(null);
        }
        catch (Exception e)
        {
            // The exception text becomes the feedback and is shown with the error brush, because
            // feedback is now non-null.
            this.SetFeedback(e.Message);
        }
    }

    public string? Arguments => this.selectedDevice?.Parameters.BuildArguments();
    public string? InstallationSummary => this.selectedDevice is null ? null : $"{this.selectedDevice.InstanceId} - {this.selectedDevice.Source}";
    /// <summary>
    /// With no arguments, the preview shows a resource string instead of a bare command.
    /// </summary>
    public string CommandPreview => string.IsNullOrWhiteSpace(this.Arguments) ? ResourceLocator.GetString("STRCOM147") : $"Startup.exe {this.Arguments}";
    public string FeedbackMessage => this.feedback ?? string.Empty;
    /// <summary>
    /// The brush keys on null, not empty. An empty message would pick the error brush but stays
    /// hidden by FeedbackVisibility.
    /// </summary>
    public Brush FeedbackForeground => this.feedback is null ? ResourceLocator.GetBrush("SWindowForegroundBrush") : ResourceLocator.GetBrush("SErrorForegroundBrush");
    public Visibility FeedbackVisibility => string.IsNullOrEmpty(this.feedback) ? Visibility.Collapsed : Visibility.Visible;
    /// <summary>
    /// Refuses a blank name and a name equal to the STRAPD41 resource text.
    /// </summary>
    public bool CanCreate => this.selectedDevice is not null && !string.IsNullOrWhiteSpace(this.ShortcutName) && this.shortcutName != ResourceLocator.GetString("STRAPD41");
}
