/*
 * An Image subclass that adds three dependency properties: a source Uri, a CornerRadius and an int
 * Blur. They are registered without metadata, so they default to null, a zero CornerRadius and 0,
 * and no callback here reacts when they change.
 */
using System;
using System.Windows;
using System.Windows.Controls;

namespace App.Views
{
    public sealed class WebpImage : System.Windows.Controls.Image
    {
        public static readonly DependencyProperty WebpSourceProperty = DependencyProperty.Register("WebpSource", typeof(Uri), typeof(WebpImage));

        public static readonly DependencyProperty CornerRadiusProperty = DependencyProperty.Register("CornerRadius", typeof(CornerRadius), typeof(WebpImage));

        public static readonly DependencyProperty BlurProperty = DependencyProperty.Register("Blur", typeof(int), typeof(WebpImage));

        /// <summary>
        /// The constructor is empty, so only the base Image initialisation applies.
        /// </summary>
        public WebpImage()
        {
        }

        public Uri WebpSource {
            get { return (Uri)this.GetValue(WebpSourceProperty); }
            set { this.SetValue(WebpSourceProperty, value); }
        }

        public CornerRadius CornerRadius {
            get { return (CornerRadius)this.GetValue(CornerRadiusProperty); }
            set { this.SetValue(CornerRadiusProperty, value); }
        }

        public int Blur {
            get { return (int)this.GetValue(BlurProperty); }
            set { this.SetValue(BlurProperty, value); }
        }
    }
}
