using System.Windows;

namespace App.Views
{
    public sealed partial class MainWindow
    {
        public MainWindow()
        {
            InitializeComponent();
            RootBorder.SizeChanged += (_, e) => ClipGeometry.Rect = new Rect(e.NewSize);
            MinimizeButton.Click += (_, _) => WindowState = WindowState.Minimized;
            MaximizeButton.Click += (_, _) => WindowState = WindowState == WindowState.Maximized ? WindowState.Normal : WindowState.Maximized;
            CloseButton.Click += (_, _) =>
            {
                if (!isClosing)
                {
                    isClosing = true;
                    Close();
                }
            };
            PageNavigator.Instance.SetMainFrame(ContentFrame);
            PageNavigator.Instance.Navigate(typeof(LaunchPage));
            isInitialized = true;
        }
    }
}
