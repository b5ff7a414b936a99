/*
 * Describes one extension for a list view: name, version, rating and information text, an icon URL
 * with two bitmaps, a selection state, and a status line given by text, color and opacity. Every
 * member is a plain get/set value, so the caller fills it in and the bound view reads it.
 */
using System.Windows.Media.Imaging;

public sealed class ExtensionListing
{
    private string name = "";

    private string version = "";

    private string extraText = "";

    private string detailText = "";

    private string iconUrl = "";

    private BitmapSource icon;

    private BitmapSource iconBlur;

    private string averageRating = "";

    private string information = "";

    private bool isSelected = false;

    private bool firstFlag;

    private bool secondFlag;

    private bool thirdFlag;

    private string statusText = "";

    private object statusColor;

    private double statusOpacity = 0.0;

    public string Name
    {
        get;
        set;
    }

    public string Version
    {
        get;
        set;
    }

    public string IconUrl
    {
        get;
        set;
    }

    /// <summary>
    /// Icon and IconBlur are separate BitmapSource values, and setting one does not derive the
    /// other.
    /// </summary>
    public BitmapSource Icon
    {
        get;
        set;
    }

    public BitmapSource IconBlur
    {
        get;
        set;
    }

    public string AverageRating
    {
        get;
        set;
    }

    public string Information
    {
        get;
        set;
    }

    public bool IsSelected
    {
        get;
        set;
    }

    public string StatusText
    {
        get;
        set;
    }

    public object StatusColor
    {
        get;
        set;
    }

    public double StatusOpacity
    {
        get;
        set;
    }
}
