using System.Windows.Controls;

namespace App.Views
{
    /// <summary>
    /// The audio endpoints: output and input lists, the presets and making an endpoint current.
    /// </summary>
    public sealed partial class AudioEndpointPage : Page
    {
        public AudioEndpointPage()
        {
            InitializeComponent();
            AudioEndpointViewModel viewModel = new AudioEndpointViewModel();
            DataContext = viewModel;
            Loaded += (_, _) => viewModel.RefreshCommand.Execute(null);
        }
    }
}
