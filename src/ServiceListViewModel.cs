using System.Collections.ObjectModel;

/// <summary>
/// viewmodel contenant les infos des svc
/// </summary>
public sealed class ServiceListViewModel : NotifyingModel
{
    bool showDisplayName;
    ObservableCollection<ProgressNotifier> serviceInfoViews;
    /// <summary>
    /// bool pour determiner l'affichage du displayname (true) ou du svcName
    /// </summary>
    public bool ShowDisplayName { get => showDisplayName; set => showDisplayName = value; }
    /// <summary>
    /// list contenant les infos des svcs
    /// </summary>
    public ObservableCollection<ProgressNotifier> SingleServiceInfoViews { get => serviceInfoViews; set => serviceInfoViews = value; }
}
