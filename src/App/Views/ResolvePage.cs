/*
 * A page that keeps a PathService and a target path string private. It exposes as internal fields
 * a root grid, title, status and count text, browse, apply, previous and next buttons, a path
 * border and text box, a list grid with left and right panels, a footer grid and an item list.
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
  public sealed partial class ResolvePage : System.Windows.Controls.Page, System.Windows.Markup.IComponentConnector
  {
    /// <summary>
    /// Private, unlike the layout fields, so only this class reaches the path service and the
    /// target path.
    /// </summary>
    private PathService _pathService;
    private string _targetPath;
    internal System.Windows.Controls.Grid RootGrid;
    internal System.Windows.Controls.TextBlock TitleText;
    internal System.Windows.Controls.Button BrowseButton;
    internal System.Windows.Controls.TextBlock StatusText;
    internal System.Windows.Controls.Border PathBorder;
    internal System.Windows.Controls.TextBox PathTextBox;
    internal System.Windows.Controls.Button ApplyButton;
    internal System.Windows.Controls.Grid ListGrid;
    internal System.Windows.Controls.StackPanel LeftPanel;
    internal System.Windows.Controls.StackPanel RightPanel;
    internal System.Windows.Controls.TextBlock CountText;
    internal System.Windows.Controls.Button PrevButton;
    internal System.Windows.Controls.Button NextButton;
    internal System.Windows.Controls.Grid FooterGrid;
    internal System.Windows.Controls.ItemsControl ItemList;
    private bool _contentLoaded;

    public void InitializeComponent()
    {
      _contentLoaded = true;
    }

    /// <summary>
    /// Ignores every connection id.
    /// </summary>
    void System.Windows.Markup.IComponentConnector.Connect(int connectionId, object target)
    {
    }
  }
}
