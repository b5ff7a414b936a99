/*
 * A page that builds its own device settings view model and binds it as the DataContext. It runs
 * the model's detect command each time the page is loaded.
 */
using System.CodeDom.Compiler;
using System.Runtime.CompilerServices;
using System.Windows;
using System.Windows.Automation;
using System.Windows.Automation.Peers;
using System.Windows.Controls;
using System.Windows.Controls.Primitives;
using System.Windows.Ink;
using System.Windows.Markup;
using System.Windows.Media.Animation;
using System.Windows.Media.Effects;
using System.Windows.Media.Media3D;
using System.Windows.Media.TextFormatting;

namespace App.Views
{
  public sealed partial class ScanControlPage : System.Windows.Controls.Page, System.Windows.Markup.IComponentConnector, System.Windows.Markup.IStyleConnector
  {
    private readonly DeviceSettingsViewModel _viewModel;
    private bool _isBusy;

    public ScanControlPage()
    {
      InitializeComponent();
      _viewModel = new DeviceSettingsViewModel();
      DataContext = _viewModel;
      // Loaded can fire again when the page re-enters the visual tree, so detection may run more
      // than once. The command receives null as its parameter.
      Loaded += (_, _) => _viewModel.DetectCommand.Execute(null);
    }

    void System.Windows.Markup.IStyleConnector.Connect(int connectionId, object target)
    {
    }
  }
}
