/*
 * Reports rendering state as three flags plus an optional background busy percentage, which is
 * null unless it is set, each tagged with a snake_case name.
 */
using System;

sealed class RenderStatus
{
    System.Nullable<double> backgroundBusyPercent;
    bool focusLost;
    bool displayChanged;
    bool invalid;

    [SerializedName("background_busy_percent")]
public System.Nullable<double> BackgroundBusyPercent { get; set; }

    [SerializedName("focus_lost")]
public bool FocusLost { get; set; }

    [SerializedName("display_changed")]
public bool DisplayChanged { get; set; }

    [SerializedName("invalid")]
public bool Invalid { get; set; }
}
