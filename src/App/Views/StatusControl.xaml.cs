/*
 * WPF user control whose code here only loads its XAML-defined content.
 */
using System.Windows.Controls;

namespace App.Views
{
    public sealed partial class StatusControl : UserControl
    {
        public StatusControl()
        {
            // Builds the XAML content; named elements are null before this runs.
            InitializeComponent();
        }
    }
}
