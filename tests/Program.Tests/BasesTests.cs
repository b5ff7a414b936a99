using System.Collections.Generic;
using Xunit;

public class BasesTests
{
    [Fact]
    public void ObservableModel_SetRaisesOnceAndOnlyOnChange()
    {
        SliderSetting setting = new SliderSetting();
        List<string> names = new List<string>();
        setting.PropertyChanged += (_, e) => names.Add(e.PropertyName);

        setting.Value = "3";
        setting.Value = "3";

        Assert.Equal(new[] { "Value" }, names);
    }

    [Fact]
    public void NotifyingModel_SetRaisesOnceAndOnlyOnChange()
    {
        ValueOption option = new ValueOption();
        List<string> names = new List<string>();
        option.PropertyChanged += (_, e) => names.Add(e.PropertyName);

        option.DisplayName = "High";
        option.DisplayName = "High";

        Assert.Equal(new[] { "DisplayName" }, names);
    }

    [Fact]
    public void Commands_RunTheirActionAndHonourCanExecute()
    {
        int runs = 0;
        RelayCommand relay = new RelayCommand(p => runs++);
        DelegateCommand open = new DelegateCommand((object _) => runs++, null);
        DelegateCommand closed = new DelegateCommand(_ => runs++, _ => false);

        relay.Execute(null);
        open.Execute(null);
        closed.Execute(null);

        Assert.True(relay.CanExecute(null));
        Assert.True(open.CanExecute(null));
        Assert.False(closed.CanExecute(null));
        Assert.Equal(2, runs);
    }
}
