using System.Windows.Controls;

namespace App.Views
{
    /// <summary>
    /// The saved shell commands: add, edit and delete them in the grid, and run each one.
    /// </summary>
    public sealed partial class CommandListPage : Page
    {
        public CommandListPage()
        {
            InitializeComponent();
            DataContext = new CommandListViewModel();
        }
    }
}
