namespace App.Views
{
    public sealed partial class MainWindow
    {
        public MainWindow()
        {
            InitializeComponent();
        }
    }
}
