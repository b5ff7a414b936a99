/*
 * Holds the app's shared palette: Color values and SolidColorBrushes parsed from hex strings when
 * the type initializes. It also holds two animation durations, a font family, and a private
 * attached property whose default is one state object. Another part of this partial class declares
 * inactiveColor2.
 */
namespace IxvoZa.Modules.Common.Utils.UI;

using System;
using System.Windows;
using System.Windows.Media;

public partial class VisualUtils
{
    /// <summary>
    /// ConvertFromString returns object, so a cast is needed. A malformed string would throw during
    /// type initialization, and the first use of VisualUtils would then fail. Eight hex digits are
    /// read as #AARRGGBB; six digits are #RRGGBB and fully opaque.
    /// </summary>
    public static readonly Color mainColorAsColor = (Color)ColorConverter.ConvertFromString("#FF2A2A33");
    public static readonly Color mainColor2AsColor = (Color)ColorConverter.ConvertFromString("#282829");
    /// <summary>
    /// The alpha byte 19 hex is 25 of 255, so this colour is almost transparent.
    /// </summary>
    public static readonly Color mainColor3AsColor = (Color)ColorConverter.ConvertFromString("#19E598BF");
    public static readonly Color mainDarkColorAsColor = (Color)ColorConverter.ConvertFromString("#FF1C1C22");
    public static readonly Color grayColorAsColor = (Color)ColorConverter.ConvertFromString("#FFBEBEC0");
    public static readonly Color redColorAsColor = (Color)ColorConverter.ConvertFromString("#e10144");
    public static readonly Color greenColorAsColor = (Color)ColorConverter.ConvertFromString("#14e101");
    public static readonly Color greenColor2AsColor = (Color)ColorConverter.ConvertFromString("#FF4EA64E");
    public static readonly Color greenColor3AsColor = (Color)ColorConverter.ConvertFromString("#FF0e6b0e");
    public static readonly Color orangeColorAsColor = (Color)ColorConverter.ConvertFromString("#FFE5A500");
    public static readonly Color grayTextColorAsColor = (Color)ColorConverter.ConvertFromString("#a7aec8");
    public static readonly Color grayColor2AsColor = (Color)ColorConverter.ConvertFromString("#51515b");
    public static readonly Color yellowColorAsColor = (Color)ColorConverter.ConvertFromString("#f0ff61");
    public static readonly Color darkComboColorAsColor = (Color)ColorConverter.ConvertFromString("#2a2a33");
    public static readonly Color darkComboColor2AsColor = (Color)ColorConverter.ConvertFromString("#212128");
    public static readonly Color whiteColorAsColor = (Color)ColorConverter.ConvertFromString("#dadada");
    public static readonly Color viloeColorAsColor = (Color)ColorConverter.ConvertFromString("#FFBF4DB6");
    public static readonly Color darkestGrayColorAsColor = (Color)ColorConverter.ConvertFromString("#090A10");
    public static readonly Color purpleColorAsColor = (Color)ColorConverter.ConvertFromString("#FF8e85be");
    public static readonly Color lilWhiteColorAsColor = (Color)ColorConverter.ConvertFromString("#959bb4");
    public static readonly Color darkFor100ColorAsColor = (Color)ColorConverter.ConvertFromString("#111116");
    public static readonly Color inactiveColorAsColor = (Color)ColorConverter.ConvertFromString("#48484f");
    public static readonly Color inactiveColor2AsColor = (Color)ColorConverter.ConvertFromString("#2E2E2E");
    public static readonly Color inactiveColorOFAsColor = (Color)ColorConverter.ConvertFromString("#1D1D24");
    public static readonly Color textBoxColorAsColor = (Color)ColorConverter.ConvertFromString("#141419");

    /// <summary>
    /// Each brush parses its string again instead of reusing the Color fields, and each one is a
    /// separate instance. readonly fixes only the reference, so changing a brush's Color would show
    /// everywhere that brush is used.
    /// </summary>
    public static readonly SolidColorBrush mainColor = new((Color)ColorConverter.ConvertFromString("#FF2A2A33"));
    /// <summary>
    /// "#FF282829" and the "#282829" above give the same opaque colour.
    /// </summary>
    public static readonly SolidColorBrush mainColor2 = new((Color)ColorConverter.ConvertFromString("#FF282829"));
    public static readonly SolidColorBrush mainColor3 = new((Color)ColorConverter.ConvertFromString("#19E598BF"));
    public static readonly SolidColorBrush mainDarkColor = new((Color)ColorConverter.ConvertFromString("#FF1C1C22"));
    public static readonly SolidColorBrush grayColor = new((Color)ColorConverter.ConvertFromString("#FFBEBEC0"));
    public static readonly SolidColorBrush redColor = new((Color)ColorConverter.ConvertFromString("#e10144"));
    public static readonly SolidColorBrush greenColor = new((Color)ColorConverter.ConvertFromString("#14e101"));
    public static readonly SolidColorBrush greenColor2 = new((Color)ColorConverter.ConvertFromString("#FF4EA64E"));
    public static readonly SolidColorBrush greenColor3 = new((Color)ColorConverter.ConvertFromString("#FF0e6b0e"));
    public static readonly SolidColorBrush orangeColor = new((Color)ColorConverter.ConvertFromString("#FFE5A500"));
    public static readonly SolidColorBrush grayTextColor = new((Color)ColorConverter.ConvertFromString("#a7aec8"));
    public static readonly SolidColorBrush grayColor2 = new((Color)ColorConverter.ConvertFromString("#51515b"));
    public static readonly SolidColorBrush yellowColor = new((Color)ColorConverter.ConvertFromString("#f0ff61"));
    public static readonly SolidColorBrush darkComboColor = new((Color)ColorConverter.ConvertFromString("#2a2a33"));
    public static readonly SolidColorBrush darkComboColor2 = new((Color)ColorConverter.ConvertFromString("#212128"));
    /// <summary>
    /// Holds the same value as whiteColorAsColor under a different name. Not every Color field has
    /// a brush in this part; viloeColorAsColor, for example, has none.
    /// </summary>
    public static readonly SolidColorBrush whiteComboColor = new((Color)ColorConverter.ConvertFromString("#dadada"));
    public static readonly SolidColorBrush darkestGrayColor = new((Color)ColorConverter.ConvertFromString("#090A10"));
    public static readonly SolidColorBrush purpleColor = new((Color)ColorConverter.ConvertFromString("#FF8e85be"));
    public static readonly SolidColorBrush lilWhiteColor = new((Color)ColorConverter.ConvertFromString("#959bb4"));
    public static readonly SolidColorBrush darkFor100Color = new((Color)ColorConverter.ConvertFromString("#111116"));
    public static readonly SolidColorBrush inactiveColor = new((Color)ColorConverter.ConvertFromString("#48484f"));
    public static readonly SolidColorBrush inactiveColorOF = new((Color)ColorConverter.ConvertFromString("#1D1D24"));
    public static readonly SolidColorBrush textBoxColor = new((Color)ColorConverter.ConvertFromString("#141419"));
    public static readonly SolidColorBrush transparentFrozenBrush = new(Colors.Transparent);
    /// <summary>
    /// Holds the same colour as mainColor, but as a distinct brush object.
    /// </summary>
    public static readonly SolidColorBrush mainColorFrozenBrush = new((Color)ColorConverter.ConvertFromString("#FF2A2A33"));
    public static readonly SolidColorBrush whiteFrozenBrush = new(Colors.White);

    /// <summary>
    /// Holds 200 ms here and 300 ms below. These fields are not readonly, so any assignment changes
    /// them for every caller.
    /// </summary>
    public static TimeSpan Time02 = new(days: 0, hours: 0, minutes: 0, seconds: 0, milliseconds: 200);
    public static TimeSpan Time03 = new(days: 0, hours: 0, minutes: 0, seconds: 0, milliseconds: 300);

    /// <summary>
    /// Is public and not readonly as well, so any code can replace it.
    /// </summary>
    public static FontFamily HiddenFontFamily = new("none");

    /// <summary>
    /// The state an element has before anything is attached to it.
    /// </summary>
    private static readonly VisualUtilsAttachedState CreateAttachedState = new VisualUtilsAttachedState();

    /// <summary>
    /// The default value in the metadata is that single instance. Every element without a local
    /// value gets the same object, so changing it through one element affects all of them.
    /// </summary>
    private static readonly DependencyProperty AttachedStateProperty = DependencyProperty.RegisterAttached(
        name: "AttachedState",
        propertyType: typeof(VisualUtilsAttachedState),
        ownerType: typeof(VisualUtils),
        defaultMetadata: new PropertyMetadata(CreateAttachedState));
}
