/*
 * Adds two WPF dependency properties to Border, a corner smoothing amount and a content clipping
 * flag, so that XAML can set, style and bind them.
 */
using System.ComponentModel;
using System.Windows;
using System.Windows.Controls;

public sealed class SmoothBorder : Border
{
    /// <summary>
    /// Registered without metadata, so the defaults are 0.0 for smoothing and false for clipping.
    /// </summary>
    public static readonly DependencyProperty CornerSmoothingProperty =
        DependencyProperty.Register(nameof(CornerSmoothing), typeof(double), typeof(SmoothBorder));

    public static readonly DependencyProperty ClipContentProperty =
        DependencyProperty.Register(nameof(ClipContent), typeof(bool), typeof(SmoothBorder));

    /// <summary>
    /// Lets XAML convert a text value into the double.
    /// </summary>
    [TypeConverter(typeof(DoubleConverter))]
    public double CornerSmoothing
    {
        get => (double)GetValue(CornerSmoothingProperty);
        set => SetValue(CornerSmoothingProperty, value);
    }

    public bool ClipContent
    {
        get => (bool)GetValue(ClipContentProperty);
        set => SetValue(ClipContentProperty, value);
    }
}
