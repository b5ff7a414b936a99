/*
 * Declares dependency properties for animating an element, covering duration, delay, easing, start
 * and end width, clip, opacity, target and completion, plus a private state property. A nested
 * disposable scope holds one element with its start and end rectangles and its start, end and
 * current values. The scope also keeps running and disposed flags.
 */
using System;
using System.Windows;

namespace App.Views
{
    internal static partial class ElementAnimator
    {
        /// <summary>
        /// Private, unlike the other properties, so only this class can read or set it.
        /// </summary>
        private static readonly DependencyProperty StateProperty;
        public static readonly DependencyProperty DurationProperty;
        public static readonly DependencyProperty DelayProperty;
        public static readonly DependencyProperty EasingProperty;
        public static readonly DependencyProperty IsEnabledProperty;
        public static readonly DependencyProperty StartWidthProperty;
        public static readonly DependencyProperty EndWidthProperty;
        public static readonly DependencyProperty ClipProperty;
        public static readonly DependencyProperty OpacityProperty;
        public static readonly DependencyProperty TargetProperty;
        public static readonly DependencyProperty CompletedProperty;

        private sealed partial class AnimationScope : IDisposable
        {
            private readonly FrameworkElement _element;
            private Rect _startRect;
            private Rect _endRect;
            private double _startValue;
            private double _endValue;
            private double _currentValue;
            private bool _isRunning;
            private bool _isDisposed;

    /// <summary>
    /// Repeated calls are allowed: only the first call sets the disposed flag, and later calls
    /// return at once.
    /// </summary>
    public void Dispose()
    {
        if (this._isDisposed)
        {
            return;
        }
        this._isDisposed = true;
    }
}
    }
}
