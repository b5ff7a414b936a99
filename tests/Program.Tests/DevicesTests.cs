using System.Collections.Generic;
using System.IO;
using System.Linq;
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
    public void FirmwareSettings_EditsBackUpAndRestoreThroughTheSettingsFile()
    {
        using TempFolder temp = new TempFolder();
        string folder = temp.Path;
        File.WriteAllText(Path.Combine(folder, "settings.json"), @"{""Settings"": [
            {""Key"": ""svm"", ""DisplayName"": ""SVM Mode"", ""CurrentValue"": ""Disabled"", ""CategoryPath"": ""Advanced/CPU Configuration""},
            {""Key"": ""c6"", ""DisplayName"": ""Global C-state Control"", ""CurrentValue"": ""Auto"", ""CategoryPath"": ""Advanced/AMD CBS""},
            {""Key"": ""boot"", ""DisplayName"": ""Fast Boot"", ""CurrentValue"": ""Enabled"", ""FormSetTitle"": ""Boot"", ""FormTitle"": """"}]}");
        DeviceSettingsViewModel screen = new DeviceSettingsViewModel(folder, new TextBase("no firmware here"));
        screen.RefreshProfileCommand.Execute(null);

        Assert.Equal(new[] { "Advanced", "Boot" }, screen.NavigationRoots.Select(n => n.Title));
        Assert.Equal(2, screen.NavigationRoots[0].SettingsCount);
        screen.OpenCategoryCommand.Execute(screen.NavigationRoots[0]);
        screen.OpenCategoryCommand.Execute(screen.CurrentCategoryItems.Single(n => n.Title == "CPU Configuration"));
        Assert.Equal(new[] { "svm" }, screen.Settings.Select(s => s.Key));
        Assert.Equal(new[] { "Advanced", "CPU Configuration" }, screen.SelectedNodeBreadcrumbs.Select(b => b.Title));
        screen.GoCategoryBackCommand.Execute(null);
        Assert.Equal("Advanced", screen.CurrentCategoryTitle);

        BiosSetting2 svm = screen.Settings.Single(s => s.Key == "svm");
        svm.PendingValue = "Enabled";
        svm.PendingValue = "Disabled";
        Assert.False(screen.HasPendingChanges);
        svm.PendingValue = "Enabled";
        Assert.Equal("Enabled", screen.PendingChanges["svm"]);
        Assert.Equal(1, screen.NavigationRoots[0].ChangedCount);

        screen.ApplyChangesCommand.Execute(null);
        Assert.Contains("no firmware here", screen.StatusMessage);
        Assert.True(screen.HasPendingChanges);
        BackupRecord backup = Assert.Single(screen.Backups);
        Assert.Equal(File.ReadAllText(Path.Combine(folder, "settings.json")), File.ReadAllText(backup.BackupPath));
        Assert.Contains("svm = Enabled", screen.BuildDiagnostics());

        File.WriteAllText(Path.Combine(folder, "settings.json"), File.ReadAllText(backup.BackupPath).Replace(@"""Disabled""", @"""Enabled"""));
        screen.RefreshProfileCommand.Execute(null);
        Assert.False(screen.HasPendingChanges);
        screen.RestoreBackupCommand.Execute(screen.Backups[0]);
        Assert.Equal(new Dictionary<string, string> { ["svm"] = "Disabled" }, screen.PendingChanges);
    }

    [Fact]
    public async System.Threading.Tasks.Task FirmwareRecommendations_ApplyWritesTheChangesFileThroughTheFirmwareLink()
    {
        using TempFolder temp = new TempFolder();
        string folder = temp.Point(() => DeviceSettingsViewModel.FirmwareFolder, path => DeviceSettingsViewModel.FirmwareFolder = path, "firmware");
        DeviceManager manager = new DeviceManager(new PackageService(new TextBase("no firmware here")));
        string status = await manager.ApplyAsync(new[] {
            new BiosSetting { BiosKey = "Above 4G Decoding", RecommendedValue = "Enabled", RequiresReboot = true },
            new BiosSetting { BiosKey = "Global C-state Control", RecommendedValue = "Disabled" } });

        Assert.Equal("no firmware here", status);
        string changes = File.ReadAllText(Path.Combine(folder, "changes.json"));
        Assert.Contains(@"""Above 4G Decoding"": ""Enabled""", changes);
        Assert.Contains(@"""Global C-state Control"": ""Disabled""", changes);
    }

    [Fact]
    public void DriverProfiles_ImportChangeExportAndResetRunThroughTheDriversDatabase()
    {
        using TempFolder temp = new TempFolder();
        string folder = temp.Path;
        string import = Path.Combine(folder, "game.json");
        File.WriteAllText(import, @"{""ProfileName"": ""Game"", ""Settings"": [
            {""SettingId"": 4096, ""SettingName"": ""Frame limit"", ""ValueText"": ""0x3C""},
            {""SettingId"": 4097, ""SettingName"": ""Low latency"", ""ValueText"": ""1""}]}");
        UserProfile editor = new UserProfile(new DriverSession(Path.Combine(folder, "driver.json")));
        editor.RefreshCommand.Execute(null);
        Assert.Equal(new[] { "Base Profile" }, editor.Profiles.Select(p => p.ProfileName));
        Assert.Empty(editor.SettingModels);

        editor.ImportClickCommand.Execute(import);
        Assert.Equal("Game", editor.CurrentProfile.ProfileName);
        Assert.Equal(new[] { "Base Profile", "Game" }, editor.Profiles.Select(p => p.ProfileName));
        ChoiceSetting limit = editor.SettingModels.Single(s => s.Description == "Frame limit");
        Assert.Equal("60", limit.CurrentValue.ReadText());
        Assert.True(limit.IsNumericInputSetting && limit.IsEdited);

        limit.NumericInputText = "0x90";
        editor.OnSettingValueChangedCommand.Execute(limit);
        string export = Path.Combine(folder, "out.json");
        editor.ExportClickCommand.Execute(export);
        Assert.Contains("0x00000090", File.ReadAllText(export));

        editor.ResetProfileClickCommand.Execute(null);
        Assert.All(editor.SettingModels, s => Assert.Equal("0", s.CurrentValue.ReadText()));
        UserProfile reopened = new UserProfile(new DriverSession(Path.Combine(folder, "driver.json")));
        reopened.RefreshCommand.Execute(null);
        reopened.OnProfileChangedCommand.Execute(reopened.Profiles[1]);
        Assert.All(reopened.SettingModels, s => Assert.False(s.IsEdited));
        reopened.ImportClickCommand.Execute(export);
        Assert.Equal("144", reopened.SettingModels.Single(s => s.Description == "Frame limit").CurrentValue.ReadText());
    }
}
