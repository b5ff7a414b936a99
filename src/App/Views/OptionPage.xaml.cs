/*
 * Code-behind for an option page whose constructor only loads its XAML.
 */
using System.Windows.Controls;

namespace App.Views
{
    public sealed partial class OptionPage : Page
    {
        public OptionPage()
        {
            InitializeComponent();
        }
    }
}
