/*
 * A page that keeps references to a left grid and a right grid. Its InitializeComponent only sets
 * the loaded flag to true, and the interface Connect method has an empty body.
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
  public sealed partial class AnimatedPage : System.Windows.Controls.Page, System.Windows.Markup.IComponentConnector
  {
    internal System.Windows.Controls.Grid LeftGrid;
    internal System.Windows.Controls.Grid RightGrid;
    private bool _contentLoaded;

    public void InitializeComponent()
    {
      _contentLoaded = true;
    }

    /// <summary>
    /// Reachable only through an IComponentConnector reference, since it is implemented explicitly.
    /// </summary>
    void System.Windows.Markup.IComponentConnector.Connect(int connectionId, object target)
    {
    }
  }
}
