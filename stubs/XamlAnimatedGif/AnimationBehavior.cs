// Stand-in for the AnimationBehavior of the XamlAnimatedGif library (not served by NuGet): a GIF
// renderer is not rebuilt; the attached SourceUri keeps the source it is given.
using System;
using System.Windows;
using System.Windows.Controls;

namespace XamlAnimatedGif
{
    public static class AnimationBehavior
    {
        public static readonly DependencyProperty SourceUriProperty = DependencyProperty.RegisterAttached(
            "SourceUri", typeof(Uri), typeof(AnimationBehavior), new PropertyMetadata(null));

        public static Uri GetSourceUri(Image image) => (Uri)image.GetValue(SourceUriProperty);

        public static void SetSourceUri(Image image, Uri value) => image.SetValue(SourceUriProperty, value);
    }
}
