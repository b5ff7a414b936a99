namespace IxvoZa.Modules.Common.Behaviours
{
    using System;
    using System.Windows;
    using System.Windows.Controls;

    public static partial class TextBlockService
    {
        public static readonly DependencyProperty ShowToolTipWhenTrimmedProperty = DependencyProperty.RegisterAttached(
            "ShowToolTipWhenTrimmed",
            typeof(bool),
            typeof(TextBlockService),
            new PropertyMetadata(false, OnShowToolTipWhenTrimmedChanged));

        private static readonly DependencyProperty CachedBoundsProperty = DependencyProperty.RegisterAttached(
            "CachedBounds",
            typeof(string),
            typeof(TextBlockService),
            new PropertyMetadata(null));

        private static readonly DependencyProperty ClosureProviderProperty = DependencyProperty.RegisterAttached(
            "ClosureProvider",
            typeof(Func<Action>),
            typeof(TextBlockService),
            new PropertyMetadata(null));

        private static readonly DependencyProperty ClosureProperty = DependencyProperty.RegisterAttached(
            "Closure",
            typeof(RoutedEventHandler),
            typeof(TextBlockService),
            new PropertyMetadata(null));

        private static readonly DependencyProperty IsAttachedProperty = DependencyProperty.RegisterAttached(
            "IsAttached",
            typeof(bool),
            typeof(TextBlockService),
            new PropertyMetadata(false));

        private static readonly DependencyProperty AttachedStateProperty;

        private static readonly Action<WeakReference<TextBlock>> ToggleToolTipVisibilityAction = ToggleToolTipVisibility;
    }
}
