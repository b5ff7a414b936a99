/*
 * Plays an XamlAnimatedGif animation on an Image only while the image is loaded, visible and
 * enabled and the main window is not minimized. Setting IsEnabled to true wires the image's load,
 * unload, visibility, enabled and failure events, and each of them ends in ApplyPlaybackState.
 * ApplyPlaybackState either restarts playback through EnsurePlaying or stops it through
 * StopAndDetach. StopAndDetach moves the library's source URI into the private StoppedSourceUri
 * property, and EnsurePlaying takes it back from there. That one property is the only state the
 * image holds between the two calls.
 */
namespace IxvoZa.Modules.Common.Behaviours
{
    using System;
    using System.Reflection;
    using System.Windows;
    using System.Windows.Controls;
    using XamlAnimatedGif;

    public static partial class AnimatedGifPlaybackBehavior
    {
        public static readonly DependencyProperty IsEnabledProperty =
            DependencyProperty.RegisterAttached(
                "IsEnabled",
                typeof(bool),
                typeof(AnimatedGifPlaybackBehavior),
                new PropertyMetadata(false, OnIsEnabledChanged));

        /// <summary>
        /// The source that StopAndDetach took from the image, so that the GIF plays again once the
        /// image is loaded, visible and enabled.
        /// </summary>
        private static readonly DependencyProperty StoppedSourceUriProperty =
            DependencyProperty.RegisterAttached("StoppedSourceUri", typeof(Uri), typeof(AnimatedGifPlaybackBehavior), new PropertyMetadata(null));

        public static bool GetIsEnabled(DependencyObject element) => (bool)element.GetValue(IsEnabledProperty);

        public static void SetIsEnabled(DependencyObject element, bool value) => element.SetValue(IsEnabledProperty, value);

        private static void OnIsEnabledChanged(DependencyObject dependencyObject, DependencyPropertyChangedEventArgs eventArgs)
        {
            // The property can be set on any element, but only an Image gets any behaviour from
            // it.
            if (dependencyObject is not Image image)
            {
                return;
            }

            // When the old value was true, every handler is removed, whatever the new value is.
            if (true.Equals(eventArgs.OldValue))
            {
                image.Loaded -= OnImageLoaded;
                image.Unloaded -= OnImageUnloaded;
                image.IsVisibleChanged -= OnEnabledContextChanged;
                image.IsEnabledChanged -= OnEnabledContextChanged;
                image.RemoveHandler(Image.ImageFailedEvent, new RoutedEventHandler(OnImageFailed));
            }

            if (true.Equals(eventArgs.NewValue))
            {
                // Removing before adding keeps each handler subscribed once, even if the callback
                // runs twice with true. Removing a handler that was never added does nothing, and
                // a new delegate for the same static method compares equal, so RemoveHandler finds
                // it.
                image.Loaded -= OnImageLoaded;
                image.Unloaded -= OnImageUnloaded;
                image.IsVisibleChanged -= OnEnabledContextChanged;
                image.IsEnabledChanged -= OnEnabledContextChanged;
                image.RemoveHandler(Image.ImageFailedEvent, new RoutedEventHandler(OnImageFailed));

                image.Loaded += OnImageLoaded;
                image.Unloaded += OnImageUnloaded;
                image.IsVisibleChanged += OnEnabledContextChanged;
                image.IsEnabledChanged += OnEnabledContextChanged;
                image.AddHandler(Image.ImageFailedEvent, new RoutedEventHandler(OnImageFailed));
                // Runs the check at once, so an image that is already loaded starts or stops
                // without waiting for its next event.
                ApplyPlaybackState(image);
            }
            else
            {
                // On disable, the source is cleared first. Reflection then looks up the library's
                // AnimatorProvider.GlobalInstance and calls DetachFrom(image). Each step is
                // null-conditional, so nothing is thrown if any member cannot be found.
                AnimationBehavior.SetSourceUri(image, null);
                PropertyInfo animatorProperty = typeof(AnimationBehavior).Assembly.GetType("XamlAnimatedGif.AnimationBehavior+AnimatorProvider")?.GetProperty("GlobalInstance", BindingFlags.Static | BindingFlags.Public);
                object animatorProvider = animatorProperty?.GetValue(null);
                animatorProvider?.GetType().GetMethod("DetachFrom", BindingFlags.Instance | BindingFlags.Public)?.Invoke(animatorProvider, new object[] { image });
            }
        }

        private static void OnImageLoaded(object sender, RoutedEventArgs eventArgs)
        {
            if (sender is Image image)
            {
                ApplyPlaybackState(image);
            }
        }

        private static void OnImageUnloaded(object sender, RoutedEventArgs eventArgs)
        {
            if (sender is Image image)
            {
                StopAndDetach(image);
            }
        }

        private static void OnEnabledContextChanged(object sender, DependencyPropertyChangedEventArgs eventArgs)
        {
            if (sender is Image image)
            {
                ApplyPlaybackState(image);
            }
        }

        private static void OnImageFailed(object sender, RoutedEventArgs eventArgs)
        {
            // Reacts only when this image itself raised the failure. It clears both the live and
            // the stored URI, so EnsurePlaying will not retry a source that failed.
            if (ReferenceEquals(eventArgs.OriginalSource, sender) && sender is Image image)
            {
                AnimationBehavior.SetSourceUri(image, null);
                image.ClearValue(StoppedSourceUriProperty);
            }
        }

        private static void ApplyPlaybackState(Image image)
        {
            if (!GetIsEnabled(image))
            {
                return;
            }

            // If Application.Current or MainWindow is null, the window-state test is false and
            // only the image's own flags decide.
            if (!image.IsLoaded || !image.IsVisible || !image.IsEnabled
                || Application.Current?.MainWindow?.WindowState == WindowState.Minimized)
            {
                StopAndDetach(image);
                return;
            }

            EnsurePlaying(image);
        }

        private static void EnsurePlaying(Image image)
        {
            // Prefers the live URI and falls back to the one StopAndDetach stored. If both are
            // null, nothing plays.
            Uri sourceUri = AnimationBehavior.GetSourceUri(image) ?? (Uri)image.GetValue(StoppedSourceUriProperty);
            if (sourceUri == null)
            {
                return;
            }

            // Clears the stored copy before restarting, so a later StopAndDetach stores whatever
            // is live at that time.
            image.ClearValue(StoppedSourceUriProperty);

            // Setting the URI to null and then back forces a value change. Re-assigning an equal
            // URI would raise no property-changed callback, so the animation would not restart.
            AnimationBehavior.SetSourceUri(image, null);
            image.Source = null;
            AnimationBehavior.SetSourceUri(image, sourceUri);
        }

        private static void StopAndDetach(Image image)
        {
            Uri sourceUri = AnimationBehavior.GetSourceUri(image);
            // Stores the URI only when one is set, so a second stop (for example Unloaded after
            // hiding) cannot overwrite the stored copy with null.
            if (sourceUri != null)
            {
                image.SetValue(StoppedSourceUriProperty, sourceUri);
            }
            AnimationBehavior.SetSourceUri(image, null);
        }
    }
}
