/*
 * A user control that keeps a cancellation token source and a tweak view model private. It also
 * holds references to a main grid, to path, name and description text boxes, and to a type combo
 * box.
 */
using System.CodeDom.Compiler;
using System.Net.NetworkInformation;
using System.Runtime.CompilerServices;
using System.Threading;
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
  public sealed partial class ScanSettingsControl : System.Windows.Controls.UserControl, System.Windows.Markup.IComponentConnector
  {
    /// <summary>
    /// Null until assigned, so the control holds no token source at construction.
    /// </summary>
    private System.Threading.CancellationTokenSource _cancellationSource;
    private TweakViewModel _viewModel;
    internal System.Windows.Controls.Grid MainGrid;
    internal System.Windows.Controls.TextBox PathTextBox;
    internal System.Windows.Controls.TextBox NameTextBox;
    internal System.Windows.Controls.TextBox DescriptionTextBox;
    internal System.Windows.Controls.ComboBox TypeComboBox;
    private bool _contentLoaded;

    /// <summary>
    /// Sets only _contentLoaded and leaves the text boxes and the combo box untouched.
    /// </summary>
    public void InitializeComponent()
    {
      _contentLoaded = true;
    }

    void System.Windows.Markup.IComponentConnector.Connect(int connectionId, object target)
    {
    }
  }
}
