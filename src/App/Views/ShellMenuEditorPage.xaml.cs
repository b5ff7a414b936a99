using System.Windows.Controls;

namespace App.Views
{
    /// <summary>
    /// The Explorer context-menu editor: the entries of a chosen kind of item, their submenus, and
    /// what can be changed about each.
    /// </summary>
    public sealed partial class ShellMenuEditorPage : Page
    {
        public ShellMenuEditorPage()
        {
            InitializeComponent();
            DataContext = new ShellMenuEditorViewModel();
        }
    }
}
