/*
 * Code-behind for an error page whose constructor only loads its XAML.
 */
using System.Windows.Controls;

namespace App.Views
{
    public sealed partial class ErrorPage : Page
    {
        public ErrorPage()
        {
            InitializeComponent();
        }
    }
}
