/*
 * A user control that holds a private ContentProvider alongside references to a root grid, an
 * enable check box, header, summary and action stack panels, a content grid and a border.
 */
using System.CodeDom.Compiler;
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
  public sealed partial class ContentItemControl : System.Windows.Controls.UserControl, System.Windows.Markup.IComponentConnector
  {
    /// <summary>
    /// Private, unlike the internal layout fields, so code outside this class cannot reach the
    /// provider.
    /// </summary>
    private ContentProvider _contentProvider;
    internal System.Windows.Controls.Grid RootGrid;
    internal System.Windows.Controls.CheckBox EnableCheckBox;
    internal System.Windows.Controls.StackPanel HeaderPanel;
    internal System.Windows.Controls.StackPanel SummaryPanel;
    internal System.Windows.Controls.StackPanel ActionPanel;
    internal System.Windows.Controls.Grid ContentGrid;
    internal System.Windows.Controls.Border ContentBorder;
    private bool _contentLoaded;

    /// <summary>
    /// Only marks content as loaded.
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
