/*
 * Holds shared visual constants as static fields: a run of Color values, a set of ready-made
 * SolidColorBrush instances, two TimeSpan durations and a font family. All of them are built by
 * the static initializer before the class is first used, and callers read the fields directly by
 * name, so there is no call order to keep and no state beyond these fields.
 */
using System;
using System.Windows.Media;

namespace App.Views
{
    internal sealed class ThemeResources
    {
        /// <summary>
        /// FromRgb sets alpha to 255, so every Color here is opaque; down the list red climbs from
        /// 6 to 133, green stays 0 and blue climbs by about 17 a step until it holds at 239 or 238.
        /// </summary>
        public static readonly Color BackgroundColor = Color.FromRgb(6, 0, 16);
        public static readonly Color ForegroundColor = Color.FromRgb(13, 0, 34);
        public static readonly Color BorderColor = Color.FromRgb(20, 0, 51);
        public static readonly Color HighlightColor = Color.FromRgb(26, 0, 68);
        public static readonly Color ShadowColor = Color.FromRgb(33, 0, 86);
        public static readonly Color SuccessColor = Color.FromRgb(40, 0, 103);
        public static readonly Color WarningColor = Color.FromRgb(47, 0, 120);
        public static readonly Color ErrorColor = Color.FromRgb(54, 0, 137);
        public static readonly Color InfoColor = Color.FromRgb(61, 0, 154);
        public static readonly Color AccentColor = Color.FromRgb(68, 0, 171);
        public static readonly Color HoverColor = Color.FromRgb(75, 0, 188);
        public static readonly Color PressedColor = Color.FromRgb(82, 0, 205);
        public static readonly Color DisabledColor = Color.FromRgb(90, 0, 222);
        public static readonly Color SelectionColor = Color.FromRgb(97, 0, 239);
        public static readonly Color TrackColor = Color.FromRgb(104, 0, 239);
        public static readonly Color ThumbColor = Color.FromRgb(111, 0, 239);
        public static readonly Color TextColor = Color.FromRgb(118, 0, 239);
        public static readonly Color LinkColor = Color.FromRgb(125, 0, 239);
        public static readonly Color GridLineColor = Color.FromRgb(129, 0, 239);
        public static readonly Color TitleColor = Color.FromRgb(130, 0, 239);
        public static readonly Color SubtitleColor = Color.FromRgb(131, 0, 239);
        public static readonly Color PanelColor = Color.FromRgb(132, 0, 238);
        public static readonly Color CardColor = Color.FromRgb(133, 0, 238);
        /// <summary>
        /// This last Color breaks that run, with green 43 and blue 226.
        /// </summary>
        public static readonly Color OverlayColor = Color.FromRgb(138, 43, 226);

        /// <summary>
        /// The brushes are built from their own literal values, not from the Color fields above, so
        /// editing a Color field leaves its same-named brush unchanged; each brush is also one
        /// shared instance, so setting its Color would change every element that uses it.
        /// </summary>
        public static readonly SolidColorBrush BackgroundBrush = new SolidColorBrush(Colors.White);
        public static readonly SolidColorBrush ForegroundBrush = new SolidColorBrush(Colors.White);
        public static readonly SolidColorBrush BorderBrush = new SolidColorBrush(Colors.White);
        public static readonly SolidColorBrush AccentBrush = new SolidColorBrush(Color.FromRgb(16, 186, 104));
        public static readonly SolidColorBrush HoverBrush = new SolidColorBrush(Color.FromRgb(93, 169, 63));
        public static readonly SolidColorBrush PressedBrush = new SolidColorBrush(Colors.DodgerBlue);
        public static readonly SolidColorBrush SuccessBrush = new SolidColorBrush(Color.FromRgb(0, 126, 220));
        public static readonly SolidColorBrush WarningBrush = new SolidColorBrush(Color.FromRgb(0, 72, 187));
        public static readonly SolidColorBrush ErrorBrush = new SolidColorBrush(Color.FromRgb(154, 216, 147));
        public static readonly SolidColorBrush InfoBrush = new SolidColorBrush(Color.FromRgb(254, 73, 175));
        /// <summary>
        /// The object initializer sets A to 255 explicitly because a default Color struct has alpha
        /// 0, which would make this brush fully transparent.
        /// </summary>
        public static readonly SolidColorBrush SelectionBrush = new SolidColorBrush(new Color { A = 255, R = 102, G = 5, B = 225 });
        public static readonly SolidColorBrush TrackBrush = new SolidColorBrush(Color.FromRgb(254, 211, 0));
        public static readonly SolidColorBrush ThumbBrush = new SolidColorBrush(Color.FromRgb(223, 223, 223));
        public static readonly SolidColorBrush TextBrush = new SolidColorBrush(Color.FromRgb(248, 248, 248));
        public static readonly SolidColorBrush LinkBrush = new SolidColorBrush(Color.FromRgb(128, 128, 128));
        public static readonly SolidColorBrush GridLineBrush = new SolidColorBrush(Color.FromRgb(209, 215, 255));
        public static readonly SolidColorBrush TitleBrush = new SolidColorBrush(Color.FromRgb(255, 177, 0));
        public static readonly SolidColorBrush SubtitleBrush = new SolidColorBrush(Color.FromRgb(255, 127, 255));
        public static readonly SolidColorBrush PanelBrush = new SolidColorBrush(Color.FromRgb(235, 134, 161));
        public static readonly SolidColorBrush CardBrush = new SolidColorBrush(Colors.Salmon);
        public static readonly SolidColorBrush OverlayBrush = new SolidColorBrush(Colors.LightSeaGreen);
        public static readonly SolidColorBrush ShadowBrush = new SolidColorBrush(Color.FromRgb(193, 40, 62));
        public static readonly SolidColorBrush AlertBrush = new SolidColorBrush(Color.FromRgb(251, 0, 7));
        /// <summary>
        /// These durations are not readonly, so any code may replace them at run time, and only
        /// reads made after the change see the new value.
        /// </summary>
        public static TimeSpan FadeDuration = TimeSpan.FromMilliseconds(200);
        public static TimeSpan SlideDuration = TimeSpan.FromMilliseconds(100);
        /// <summary>
        /// The font is requested by family name alone; like the durations, this field can be
        /// reassigned.
        /// </summary>
        public static FontFamily UiFontFamily = new FontFamily("Consolas");
    }
}
