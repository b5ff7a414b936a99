/*
 * Holds what a WPF tweak warning binds to: two texts on what will stop working, the names of
 * affected services, tweaks and devices, and display state such as colour, icon, opacity and
 * status. BackgroundActivityTweaks groups name lists by Type and has no setter, so the dictionary
 * reference is fixed while its entries can still change.
 */
using System;
using System.Collections.Generic;
using System.Windows;
using System.Windows.Media;
using Material.Icons;

public sealed class TweakWarningViewModel : ObservableModel
{
    /// <summary>
    /// While this model is reachable, the referenced page can't be collected.
    /// </summary>
    private App.Views.DashboardPage dashboardPage;

    public string WhatWillBrake
    {
        get;
        set;
    }
    public string WhatWillBrakeEng
    {
        get;
        set;
    }
    public List<string> ServicesNames
    {
        get;
        set;
    }
    public List<string> TweaksNames
    {
        get;
        set;
    }
    public List<string> DevicesNames
    {
        get;
        set;
    }
    public Dictionary<Type, List<string>> BackgroundActivityTweaks
    {
        get;
    }
    public string WarningDescription
    {
        get;
        set;
    }
    public Visibility ReasonPrefixVisibility
    {
        get;
    }
    public string DisablingServicesName
    {
        get;
    }
    public RelayCommand Cancel
    {
        get;
    }
    public SolidColorBrush Color
    {
        get;
    }
    public int Sort
    {
        get;
    }
    public MaterialIconKind Icon
    {
        get;
    }
    public double Opacity
    {
        get;
        set;
    }
    public Visibility Visibility
    {
        get;
        set;
    }
    public string StatusText
    {
        get;
        set;
    }
    public SolidColorBrush StatusColor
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
