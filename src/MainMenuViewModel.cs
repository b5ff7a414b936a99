/*
 * Main menu view model that pairs a WPF Frame with three commands: autoexec, launch options and
 * back.
 */
using System.Security;
using System.Windows;
using System.Windows.Controls;

internal sealed class MainMenuViewModel : NotifyingModel
{
    private Frame frame;
    private DelegateCommand autoexecCommand;
    private DelegateCommand launchOptionsCommand;
    private DelegateCommand backCommand;

    public MainMenuViewModel(Frame frame)
    {
        this.frame = frame;
        backCommand = new DelegateCommand(_ => PageNavigator.Instance.GoBack());
        autoexecCommand = new DelegateCommand(_ => frame.Navigate(new App.Views.LogViewPage()));
        launchOptionsCommand = new DelegateCommand(_ => frame.Navigate(new App.Views.CommandSearchPage()));
    }

    public DelegateCommand AutoexecCommand => autoexecCommand;
    /// <summary>
    /// Bindings must use the property name LauchOptionsCommand as it is spelled here, even though
    /// its field is launchOptionsCommand.
    /// </summary>
    public DelegateCommand LauchOptionsCommand => launchOptionsCommand;
    public DelegateCommand BackCommand => backCommand;
}
