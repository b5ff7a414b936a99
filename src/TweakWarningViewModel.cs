/*
 * Holds what a WPF tweak warning binds to: two texts on what will stop working, the names of
 * affected services, tweaks and devices, and display state such as colour, icon, opacity and
 * status. BackgroundActivityTweaks groups name lists by Type and has no setter, so the dictionary
 * reference is fixed while its entries can still change.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows;
using System.Windows.Media;
using Material.Icons;

public sealed class TweakWarningViewModel : ObservableModel
{
    /// <summary>
    /// While this model is reachable, the referenced page can't be collected.
    /// </summary>
    private App.Views.DashboardPage dashboardPage;
    private Visibility visibility;

    /// <summary>
    /// What applying the tweaks will stop, with the services and devices they switch off; Cancel
    /// leaves those tweaks out of what the page applies.
    /// </summary>
    internal TweakWarningViewModel(App.Views.DashboardPage dashboardPage, string whatWillBrake, List<TweakDefinition> tweaks)
    {
        this.dashboardPage = dashboardPage;
        WhatWillBrake = whatWillBrake;
        WhatWillBrakeEng = whatWillBrake;
        TweaksNames = tweaks.Select(t => t.Name).ToList();
        ServicesNames = tweaks.SelectMany(t => t.ControlledServices ?? new List<string>()).Distinct().ToList();
        DevicesNames = tweaks.SelectMany(t => t.Tweaks ?? new List<RegistryTweak2>()).Where(t => t.TweakType == "Device").Select(t => t.Path).Distinct().ToList();
        BackgroundActivityTweaks = new Dictionary<Type, List<string>>();
        WarningDescription = "Caused by: " + string.Join(", ", TweaksNames.Concat(DevicesNames));
        DisablingServicesName = string.Join(", ", ServicesNames);
        ReasonPrefixVisibility = ServicesNames.Count > 0 ? Visibility.Visible : Visibility.Collapsed;
        Cancel = new RelayCommand(() => dashboardPage.Cancel(this));
        Color = Brushes.DarkOrange;
        Sort = TweaksNames.Count;
        Icon = MaterialIconKind.AlertOutline;
        Opacity = 1;
        Visibility = Visibility.Visible;
    }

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
        get => visibility;
        set => SetProperty(ref visibility, value);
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
