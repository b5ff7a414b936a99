/*
 * A page that holds references to four buttons, an options grid, a check box and three stack
 * panels. InitializeComponent only records that content is loaded, and Connect does nothing.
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
  public sealed partial class ActionPage : System.Windows.Controls.Page, System.Windows.Markup.IComponentConnector
  {
    internal System.Windows.Controls.Button FirstButton;
    internal System.Windows.Controls.Button SecondButton;
    internal System.Windows.Controls.Button ThirdButton;
    internal System.Windows.Controls.Button FourthButton;
    internal System.Windows.Controls.Grid OptionsGrid;
    internal System.Windows.Controls.CheckBox OptionCheckBox;
    internal System.Windows.Controls.StackPanel FirstPanel;
    internal System.Windows.Controls.StackPanel SecondPanel;
    internal System.Windows.Controls.StackPanel ThirdPanel;
    /// <summary>
    /// Becomes true on the first InitializeComponent call and stays true. No member of this class
    /// resets it.
    /// </summary>
    private bool _contentLoaded;

    public void InitializeComponent()
    {
      _contentLoaded = true;
    }

    /// <summary>
    /// Implemented explicitly, so it is reachable only through an IComponentConnector reference. It
    /// ignores both the connection id and the target.
    /// </summary>
    void System.Windows.Markup.IComponentConnector.Connect(int connectionId, object target)
    {
    }
  }
}
