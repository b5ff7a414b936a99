/*
 * Lists the entries of the selected profile's Autoexec that CommandInfo.Matches accepts for the
 * current search text. The list is rebuilt on any model property change, on any search edit, and
 * once at construction.
 */
using System.CodeDom.Compiler;
using System.Linq;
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
  public sealed partial class LogViewPage : System.Windows.Controls.Page, System.Windows.Markup.IComponentConnector
  {
    private ProfileSelectorModel _model;

    /// <summary>
    /// The console commands of the selected profile's autoexec.cfg, those with the searched text.
    /// </summary>
    public LogViewPage()
    {
      InitializeComponent();
      _model = new ProfileSelectorModel();
      DataContext = _model;
      // The event arguments are discarded, so a change to any model property rebuilds the list,
      // not only a change of profile.
      _model.PropertyChanged += (_, _) => ShowLines();
      SearchBox.TextChanged += (_, _) => ShowLines();
      ShowLines();
    }

    private void ShowLines()
    {
      // With no selected profile, ItemsSource becomes null and the list clears. ToList fixes the
      // matches at this moment.
      LogItems.ItemsSource = _model.SelectedProfile?.Autoexec.entries.Where(entry => CommandInfo.Matches(SearchBox.Text, entry.Name, entry.Value)).ToList();
      LogScroller.ScrollToTop();
    }
  }
}
