/*
 * A control backed by XAML with two dependency properties, a double PercentLevel and a string
 * LevelName, which default to 0 and null. The constructor creates a one-slot semaphore before
 * loading the markup.
 */
using System.Threading;
using System.Windows;
using System.Windows.Controls;
using UserControl = System.Windows.Controls.UserControl;

namespace App.Views
{
    public sealed partial class LevelIndicator : UserControl
    {
        public static readonly DependencyProperty PercentLevelProperty = DependencyProperty.Register("PercentLevel", typeof(double), typeof(LevelIndicator));

        public static readonly DependencyProperty LevelNameProperty = DependencyProperty.Register("LevelName", typeof(string), typeof(LevelIndicator));

        private readonly SemaphoreSlim animationLock;

        public LevelIndicator()
        {
            // The initial and maximum count are both 1, so at most one holder can be inside at a
            // time. It is created before InitializeComponent runs.
            this.animationLock = new SemaphoreSlim(1, 1);
            this.InitializeComponent();
        }

        public double PercentLevel {
            get { return (double)this.GetValue(PercentLevelProperty); }
            set { this.SetValue(PercentLevelProperty, value); }
        }

        public string LevelName {
            get { return (string)this.GetValue(LevelNameProperty); }
            set { this.SetValue(LevelNameProperty, value); }
        }
    }
}
