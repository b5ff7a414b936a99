using System.Collections.Generic;

internal sealed class ServicesViewModel : ObservableModel
{
    private string headerText;

    private string descText;

    private List<SettingsSnapshot> servicesViewGroupModels;

    public List<SettingsSnapshot> ServicesViewGroupModels
    {
        get => servicesViewGroupModels;
        set => SetField(ref servicesViewGroupModels, value);
    }

    public string HeaderText
    {
        get => headerText;
        set => SetField(ref headerText, value);
    }

    public string DescText
    {
        get => descText;
        set => SetField(ref descText, value);
    }
}
