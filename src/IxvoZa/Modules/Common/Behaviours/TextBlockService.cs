/*
 * Shows a TextBlock's full text as its tooltip while the text is wider than the block. Turning
 * ShowToolTipWhenTrimmed on subscribes a per-element Loaded closure and a shared SizeChanged
 * handler, and both call ToggleToolTipVisibility. The closure is stored in ClosureProperty so that
 * the exact delegate can be unsubscribed later. Turning the property off detaches both handlers
 * and clears the tooltip.
 */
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

        /// <summary>
        /// Receives the width and height as a "WxH" string on every check, for example "120x16".
        /// </summary>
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

        /// <summary>
        /// Holds the Loaded lambda, because a new lambda would not match it for removal.
        /// </summary>
        private static readonly DependencyProperty ClosureProperty = DependencyProperty.RegisterAttached(
            "Closure",
            typeof(RoutedEventHandler),
            typeof(TextBlockService),
            new PropertyMetadata(null));

        /// <summary>
        /// Is true exactly while the handlers from the last enable are subscribed.
        /// </summary>
        private static readonly DependencyProperty IsAttachedProperty = DependencyProperty.RegisterAttached(
            "IsAttached",
            typeof(bool),
            typeof(TextBlockService),
            new PropertyMetadata(false));

        private static readonly DependencyProperty AttachedStateProperty;

        private static readonly Action<WeakReference<TextBlock>> ToggleToolTipVisibilityAction = ToggleToolTipVisibility;

        private static void OnShowToolTipWhenTrimmedChanged(DependencyObject dependencyObject, DependencyPropertyChangedEventArgs eventArgs)
        {
            if (dependencyObject is not TextBlock textBlock)
            {
                return;
            }

            // Always detaches the previous handlers first, so setting true twice never subscribes
            // twice.
            if (textBlock.GetValue(ClosureProperty) is RoutedEventHandler previous)
            {
                textBlock.Loaded -= previous;
                textBlock.SizeChanged -= OnSizeChanged;
                textBlock.ClearValue(ClosureProperty);
                textBlock.SetValue(IsAttachedProperty, false);
            }

            if (true.Equals(eventArgs.NewValue))
            {
                WeakReference<TextBlock> reference = new WeakReference<TextBlock>(textBlock);
                RoutedEventHandler onLoaded = (sender, args) => ToggleToolTipVisibilityAction(reference);
                textBlock.SetValue(ClosureProperty, onLoaded);
                textBlock.SetValue(IsAttachedProperty, true);
                textBlock.Loaded += onLoaded;
                textBlock.SizeChanged += OnSizeChanged;
                // Checks at once as well. Before layout ActualWidth is 0, so any text counts as
                // trimmed until Loaded or SizeChanged checks again.
                ToggleToolTipVisibility(reference);
            }
            else
            {
                // ClearValue also removes any tooltip that was set locally on the block.
                textBlock.ClearValue(FrameworkElement.ToolTipProperty);
            }
        }

        private static void OnSizeChanged(object sender, SizeChangedEventArgs eventArgs)
        {
            if (sender is TextBlock textBlock)
            {
                ToggleToolTipVisibility(new WeakReference<TextBlock>(textBlock));
            }
        }

        /// <summary>
        /// Shows the whole text as the tooltip only while the block is too narrow for it.
        /// </summary>
        private static void ToggleToolTipVisibility(WeakReference<TextBlock> reference)
        {
            if (!reference.TryGetTarget(out TextBlock textBlock))
            {
                return;
            }

            // Measuring with infinite space gives the text's natural, untrimmed width in
            // DesiredSize.
            textBlock.Measure(new Size(double.PositiveInfinity, double.PositiveInfinity));
            // The 0.5 margin absorbs rounding. With ActualWidth 120, a desired width of 120.3 is
            // not trimmed, but 121 is.
            bool trimmed = textBlock.DesiredSize.Width > textBlock.ActualWidth + 0.5;
            string bounds = textBlock.ActualWidth + "x" + textBlock.ActualHeight;
            textBlock.SetValue(CachedBoundsProperty, bounds);
            textBlock.ToolTip = trimmed ? textBlock.Text : null;
        }
    }
}
