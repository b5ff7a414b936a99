/*
 * Declares a user control whose constructor only builds its markup-defined element tree.
 */
using System.Windows.Controls;

namespace App.Views
{
    public sealed partial class DetailsControl : UserControl
    {
        bool isLoaded = false;

        public DetailsControl()
        {
            InitializeComponent();
        }
    }
}
