/*
 * A UserControl that declares one double dependency property, ArcThick, registered without
 * metadata, so it defaults to 0.
 */
using System.Windows;
using System.Windows.Controls;

namespace App.Views
{
    public class ArcGauge : UserControl
    {
        public static readonly DependencyProperty ArcThickProperty = DependencyProperty.Register("ArcThick", typeof(double), typeof(ArcGauge));

        public double ArcThick {
            get { return (double)this.GetValue(ArcThickProperty); }
            set { this.SetValue(ArcThickProperty, value); }
        }
    }
}
