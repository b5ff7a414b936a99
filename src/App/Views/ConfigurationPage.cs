using System.Windows.Controls;

namespace App.Views
{
    public sealed partial class ConfigurationPage : Page
    {
        bool isLoaded = false;

        public ConfigurationPage()
        {
            InitializeComponent();
        }
    }
}
