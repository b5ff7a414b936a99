using System.Windows.Controls;

namespace App.Views
{
    /// <summary>
    /// The interrupt editor of one device: pick a device, choose its mode (MSI-X, MSI, legacy), the
    /// processors it may interrupt and its priority, then save (apply) or revert the last save.
    /// </summary>
    public sealed partial class ConfigurationPage : Page
    {
        bool isLoaded = false;

        public ConfigurationPage()
        {
            InitializeComponent();
            DeviceSettingsViewModel2 viewModel = new DeviceSettingsViewModel2();
            DataContext = viewModel;
            Loaded += (_, _) =>
            {
                if (!isLoaded)
                {
                    isLoaded = true;
                    viewModel.LoadCommand.Execute(null);
                }
            };
        }
    }
}
