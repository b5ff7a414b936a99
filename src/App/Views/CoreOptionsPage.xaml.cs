/*
 * A Page that exposes four bool dependency properties: OnlyPCores, DisableCore0,
 * DisableHyperThreading and CustomChoose. Each is wrapped by a CLR property that only reads or
 * writes the registered value, so XAML bindings and code share the same stored state.
 */
using System.Windows;
using System.Windows.Controls;

namespace App.Views
{
    public class CoreOptionsPage : Page
    {
        /// <summary>
        /// All four are registered without metadata, so each flag defaults to false and no callback
        /// fires on change. Nothing here keeps them mutually exclusive, so any combination can be
        /// set at once.
        /// </summary>
        public static readonly DependencyProperty OnlyPCoresProperty = DependencyProperty.Register("OnlyPCores", typeof(bool), typeof(CoreOptionsPage));

        public static readonly DependencyProperty DisableCore0Property = DependencyProperty.Register("DisableCore0", typeof(bool), typeof(CoreOptionsPage));

        public static readonly DependencyProperty DisableHyperThreadingProperty = DependencyProperty.Register("DisableHyperThreading", typeof(bool), typeof(CoreOptionsPage));

        public static readonly DependencyProperty CustomChooseProperty = DependencyProperty.Register("CustomChoose", typeof(bool), typeof(CoreOptionsPage));

        public bool OnlyPCores {
            get { return (bool)this.GetValue(OnlyPCoresProperty); }
            set { this.SetValue(OnlyPCoresProperty, value); }
        }
        public bool DisableCore0 {
            get { return (bool)this.GetValue(DisableCore0Property); }
            set { this.SetValue(DisableCore0Property, value); }
        }
        public bool DisableHyperThreading {
            get { return (bool)this.GetValue(DisableHyperThreadingProperty); }
            set { this.SetValue(DisableHyperThreadingProperty, value); }
        }
        public bool CustomChoose {
            get { return (bool)this.GetValue(CustomChooseProperty); }
            set { this.SetValue(CustomChooseProperty, value); }
        }
    }
}
