/*
 * A control backed by XAML with one double dependency property, BatteryLevel. It defaults to 0 and
 * has no range check or change callback. The constructor only loads the markup through
 * InitializeComponent.
 */
using System.Windows;
using System.Windows.Controls;
using UserControl = System.Windows.Controls.UserControl;

namespace App.Views
{
    public sealed partial class BatteryGauge : UserControl
    {
        public static readonly DependencyProperty BatteryLevelProperty = DependencyProperty.Register("BatteryLevel", typeof(double), typeof(BatteryGauge));

        private double displayedLevel;

        private Window hostWindow;

        public BatteryGauge()
        {
            this.InitializeComponent();
        }

        public double BatteryLevel {
            get { return (double)this.GetValue(BatteryLevelProperty); }
            set { this.SetValue(BatteryLevelProperty, value); }
        }
    }
}
