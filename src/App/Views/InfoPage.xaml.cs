/*
 * Code-behind for an info page whose constructor only loads its XAML.
 */
using System.Windows.Controls;

namespace App.Views
{
    public sealed partial class InfoPage : Page
    {
        public InfoPage()
        {
            InitializeComponent();
        }
    }
}
