using System.Collections.Generic;
using Xunit;

public class BasesTests
{
    [Fact]
    public void Bases_RaiseAChangeOnlyOnAChangeAndRunCommandsOnlyWhenTheyCanExecute()
    {
        SliderSetting setting = new SliderSetting();
        ValueOption option = new ValueOption();
        List<string> names = new List<string>();
        setting.PropertyChanged += (_, e) => names.Add(e.PropertyName);
        option.PropertyChanged += (_, e) => names.Add(e.PropertyName);

        setting.Value = "3";
        setting.Value = "3";
        option.DisplayName = "High";
        option.DisplayName = "High";

        Assert.Equal(new[] { "Value", "DisplayName" }, names);

        int runs = 0;
        new RelayCommand(_ => runs++).Execute(null);
        new RelayCommand(_ => runs++, _ => false).Execute(null);
        new DelegateCommand(_ => runs++, _ => false).Execute(null);
        Assert.Equal(1, runs);
    }
}
