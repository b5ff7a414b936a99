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
    internal System.Windows.Controls.Button PrimaryButton;
    internal System.Windows.Controls.Button SecondaryButton;
    internal System.Windows.Controls.Grid MainGrid;
    internal System.Windows.Controls.Grid DetailGrid;
    internal System.Windows.Controls.Button FirstActionButton;
    internal System.Windows.Controls.Button SecondActionButton;
    internal System.Windows.Controls.Button ThirdActionButton;
    internal System.Windows.Controls.Button FourthActionButton;
    private bool _contentLoaded;

    public void InitializeComponent()
    {
      _contentLoaded = true;
    }

    void System.Windows.Markup.IComponentConnector.Connect(int connectionId, object target)
    {
    }

    void System.Windows.Markup.IStyleConnector.Connect(int connectionId, object target)
    {
    }
  }
}
