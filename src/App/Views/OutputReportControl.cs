/*
 * A user control whose constructor runs InitializeComponent and nothing else. It also keeps a
 * private PathService field that the constructor does not set.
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
  public sealed partial class OutputReportControl : System.Windows.Controls.UserControl, System.Windows.Markup.IComponentConnector
  {
    private PathService _pathService;

    /// <summary>
    /// All setup happens through InitializeComponent.
    /// </summary>
    public OutputReportControl()
    {
      InitializeComponent();
    }
  }
}
