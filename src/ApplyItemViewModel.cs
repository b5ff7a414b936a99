using System;
using System.Windows;
using System.Windows.Media;

/// <summary>
/// Observable row for one item that can be applied. It holds the view type to open, a navigation
/// entry, a margin and an icon, a name and description, an apply toggle, and status text shown with
/// a color and an opacity.
/// </summary>
internal sealed class ApplyItemViewModel : ObservableModel {
    /// <summary>
    /// The public fields here hold their own storage. The Margin and Icon auto-properties below are
    /// separate members, so setting one does not change the other.
    /// </summary>
    public Type viewType;
    public bool toApplyFlag;
    public NavigationRegistry.NavigationEntry applyOption;
    public Thickness marginValue;
    public DrawingImage iconValue;

    private string nameValue;
    public string descValue;
    private bool toApplyValue;
    private string statusTextValue;
    /// <summary>
    /// A WPF brush, so the status text can be colored directly from a binding.
    /// </summary>
    private SolidColorBrush statusColorValue;
    /// <summary>
    /// WPF opacity runs from 0 (transparent) to 1 (opaque).
    /// </summary>
    private double statusOpacityValue;

    public Thickness Margin {
        get;
        set;
    }

    public DrawingImage Icon {
        get;
        set;
    }

    public string Name {
        get;
        set;
    }

    public string Desc {
        get;
        set;
    }

    /// <summary>
    /// ToApply is the toggle that marks whether this row is chosen.
    /// </summary>
    public bool ToApply {
        get;
        set;
    }

    public string StatusText {
        get;
        set;
    }

    public SolidColorBrush StatusColor {
        get;
        set;
    }

    public double StatusOpacity {
        get;
        set;
    }
}
