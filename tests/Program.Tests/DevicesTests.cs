using System.Collections.Generic;
using App.Views;
using Xunit;

public class DevicesTests
{
    static DeviceInterruptEditor Editor(InterruptMode mode, string mask, int priority) =>
        new DeviceInterruptEditor(new DeviceInfo { DeviceInstancePath = @"PCI\VEN_8086&DEV_15F3\1", Name = "Ethernet", SupportsMsi = true, SupportsMsiX = true, SupportsLegacy = true, CurrentMode = mode, CurrentAffinityMask = mask, CurrentPriority = priority, LogicalProcessorCount = 4 }, text => text);

    [Fact]
    public void InterruptEditor_IsModifiedOnlyWhileADesiredValueDiffersFromTheDevice()
    {
        DeviceInterruptEditor editor = Editor(InterruptMode.MessageSignaled, "0x3", 2);
        Assert.False(editor.IsModified);
        Assert.True(editor.ModeOptions[1].IsEnabled);

        editor.ModeOptions[0].IsEnabled = true;
        Assert.Equal(InterruptMode.ExtendedMsi, editor.DesiredMode);
        Assert.True(editor.IsModified);
        editor.DesiredMode = InterruptMode.MessageSignaled;
        Assert.False(editor.IsModified);

        editor.DesiredAffinityMask = "0X3";
        Assert.False(editor.IsModified);
        editor.Cores[2].IsSelected = true;
        Assert.Equal("0x7", editor.DesiredAffinityMask);
        Assert.Equal("Processors 0, 1, 2", editor.AffinitySummary);
        Assert.True(editor.IsModified);
        editor.Cores[2].IsSelected = false;
        Assert.False(editor.IsModified);

        editor.DesiredPriority = 3;
        Assert.True(editor.IsModified);
        Assert.Equal("0x3", editor.ToPolicy().DesiredAffinityMask);
        Assert.Equal(3, editor.ToPolicy().DesiredPriority);
    }

    [Fact]
    public void InterruptEditor_NamesPrioritiesAndRestrictsDevicesAsItsTablesSay()
    {
        Assert.Equal(new[] { "Undefined", "Low", "Normal", "High" }, new List<PriorityOption>(Editor(InterruptMode.Unknown, "", 0).PriorityOptions).ConvertAll(o => o.DisplayName));
        Assert.Equal("7", Editor(InterruptMode.Unknown, "", 7).PrioritySummary);
        Assert.Equal("All processors", Editor(InterruptMode.Unknown, "", 0).CurrentAffinitySummary);

        DeviceInterruptEditor gpu = new DeviceInterruptEditor(new DeviceInfo { DeviceInstancePath = @"PCI\VEN_10DE&DEV_2484\4", SupportsMsi = true }, text => text);
        Assert.False(gpu.IsModeChangeAllowed);
        Assert.True(gpu.IsAffinityEditable);
        DeviceInterruptEditor restricted = new DeviceInterruptEditor(new DeviceInfo { DeviceInstancePath = @"PCI\VEN_10DE&DEV_1C8D\4", SupportsMsi = true }, text => text);
        Assert.False(restricted.IsAffinityEditable || restricted.IsPriorityEditable);
        DeviceInterruptEditor noMsi = new DeviceInterruptEditor(new DeviceInfo { DeviceInstancePath = @"PCI\VEN_1022&DEV_1483\3" }, text => text);
        Assert.False(noMsi.IsModeChangeAllowed);
        Assert.True(noMsi.HasRestriction);
    }

    [Fact]
    public void DevicePolicy_AndDeviceInfo_StartAsAutoAndUnknown()
    {
        Assert.Equal(InterruptMode.Auto, new DevicePolicy().DesiredMode);
        Assert.Equal(InterruptMode.Unknown, new DeviceInfo().CurrentMode);
    }
}
