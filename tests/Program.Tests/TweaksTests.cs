using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using Material.Icons;
using Xunit;

public class TweaksTests
{
    [Fact]
    public void SettingsCategory_ChoosingOneHandsOnItsKeyOnce()
    {
        List<string> chosen = new List<string>();
        SettingsViewModel.SettingsCategory category = new SettingsViewModel.SettingsCategory("Privacy", "Privacy", MaterialIconKind.ShieldLockOutline, chosen.Add);

        category.IsSelected = true;
        category.IsSelected = true;
        category.IsSelected = false;

        Assert.Equal(new[] { "Privacy" }, chosen);
        Assert.False(category.IsSelected);
    }

    [Fact]
    public void SettingsRows_ShowTheShippedTweaksOfTheCategoryThatHoldTheSearch()
    {
        List<TweakItemViewModel> rows = TweakDefinition.LoadShipped().Select(t => new TweakItemViewModel(t)).ToList();

        Assert.Equal(new[] { "Show file extensions", "Show hidden files" }, rows.Where(r => r.Matches("Explorer", null)).Select(r => r.Name));
        Assert.Equal(new[] { "Show hidden files" }, rows.Where(r => r.Matches("Explorer", " HIDDEN ")).Select(r => r.Name));
        Assert.Single(rows, r => r.Matches(null, "mouse"));
        Assert.DoesNotContain(rows, r => r.Matches("Explorer", "mouse"));

        TweakItemViewModel script = rows.Single(r => r.Name == "Reset the boot timer settings");
        Assert.False(script.HasToggle);
        Assert.NotNull(script.ActionCommand);
        Assert.Contains(@"HKEY_CURRENT_USER\Software\Microsoft\Windows\CurrentVersion\Explorer\Advanced\HideFileExt", rows[0].RegistryValue);
    }

    [Fact]
    public void TweakStep_WritesItsOnAndOffValues()
    {
        string key = @"HKEY_CURRENT_USER\Software\Program.Tests\" + Guid.NewGuid().ToString("N");
        RegistryTweak2 step = new RegistryTweak2
        {
            TweakType = "Registry",
            Path = key,
            Key = "Value",
            ValueFormat = "DWord",
            Values = [new ValueDescriptor { ValueTypes = ["On"], Value = "4294967295" }, new ValueDescriptor { ValueTypes = ["Default"], ValueName = "(Delete)" }],
        };
        Assert.Equal("4294967295", step.DataOf("On"));
        Assert.True(step.HasValue("Off"));
        Assert.Null(step.DataOf("Off"));
        Assert.False(step.HasValue("Best"));
        if (!OperatingSystem.IsWindows())
        {
            return;
        }

        TweakDefinition tweak = new TweakDefinition { Tweaks = [step] };
        try
        {
            tweak.Apply(true);
            Assert.Equal("4294967295", step.Read());
            Assert.True(tweak.ReadState());
            tweak.Apply(false);
            Assert.Null(step.Read());
            Assert.False(tweak.ReadState());
        }
        finally
        {
            Microsoft.Win32.Registry.CurrentUser.DeleteSubKeyTree(key.Substring(key.IndexOf('\\') + 1), false);
        }
    }

    [Fact]
    public async System.Threading.Tasks.Task ProfileWizardApply_SwitchesOnTheTweaksOfThePagesThatAreOnAndOnlyThenMarksTheOptimizationApplied()
    {
        string folder = Path.Combine(Path.GetTempPath(), "Program.Tests", Guid.NewGuid().ToString("N"));
        (string customFolder, string statePath) = (TweakDefinition.CustomFolder, ComparisonWizard.StatePath);
        string key = @"HKEY_CURRENT_USER\Software\Program.Tests\" + Guid.NewGuid().ToString("N");
        RegistryTweak2 step = new RegistryTweak2 { TweakType = "Registry", Path = key, Key = "Value", ValueFormat = "DWord", Values = [new ValueDescriptor { ValueTypes = ["On"], Value = "1" }] };
        new TweakDefinition { Id = Guid.NewGuid(), Name = "Mine", Type = "Double", Tweaks = [step] }.Save(folder);
        (TweakDefinition.CustomFolder, ComparisonWizard.StatePath) = (folder, Path.Combine(folder, "first-run.json"));
        try
        {
            List<TweakItemViewModel> tweaks = SettingsViewModel.LoadRows();
            string[] pagesOn = [];
            Assert.Equal("No tweak is chosen", await SettingsViewModel.SwitchAsync(tweaks.Where(t => pagesOn.Contains(t.GroupKey)), true));
            Assert.False(File.Exists(ComparisonWizard.StatePath));

            pagesOn = ["Your own tweaks"];
            string report = await SettingsViewModel.SwitchAsync(tweaks.Where(t => pagesOn.Contains(t.GroupKey)), true);
            Assert.Matches("^Mine: .+$", report);
            Assert.True(ComparisonWizard.Update(_ => { }).Applied);
            if (OperatingSystem.IsWindows())
            {
                Assert.Equal("Mine: " + lang.Enabled, report);
                Assert.Equal("1", step.Read());
                Microsoft.Win32.Registry.CurrentUser.DeleteSubKeyTree(key.Substring(key.IndexOf('\\') + 1), false);
            }
        }
        finally
        {
            (TweakDefinition.CustomFolder, ComparisonWizard.StatePath) = (customFolder, statePath);
            Directory.Delete(folder, true);
        }
    }

    [Fact]
    public void TweakEditor_EditsTheValuesOfTheStepsThatACustomTweakKeeps()
    {
        RegistryTweak2 step = new RegistryTweak2
        {
            TweakType = "Registry",
            Path = @"HKEY_CURRENT_USER\Software\Custom",
            Key = "Flag",
            ValueFormat = "QWord",
            Values = [new ValueDescriptor { ValueTypes = ["On"], Value = "1" }, new ValueDescriptor { ValueTypes = ["Off"], ValueName = "(Delete)" }],
        };
        SettingEditorViewModel on = new SettingEditorViewModel(step.Values[0], null), off = new SettingEditorViewModel(step.Values[1], null);

        Assert.True(on.ContainsOn && !on.ContainsOff && !on.IsReadOnly);
        Assert.Equal("DWord", on.ValueHandlerD);
        Assert.True(off.ContainsOff && off.IsReadOnly);
        Assert.Equal("Delete", off.ValueHandlerD);

        on.ValueD = "5";
        string folder = Path.Combine(Path.GetTempPath(), "Program.Tests", Guid.NewGuid().ToString("N"));
        try
        {
            new TweakDefinition { Id = Guid.NewGuid(), Name = "Mine", Type = "Double", Tweaks = [step] }.Save(folder);
            TweakDefinition kept = Assert.Single(TweakDefinition.LoadCustom(folder));
            RegistryTweak2 keptStep = Assert.Single(kept.Tweaks);
            Assert.Equal("Mine", kept.Name);
            Assert.Equal((@"HKEY_CURRENT_USER\Software\Custom", "Flag", "QWord"), (keptStep.Path, keptStep.Key, keptStep.ValueFormat));
            Assert.Equal("5", keptStep.DataOf("On"));
            Assert.Null(keptStep.DataOf("Off"));
        }
        finally
        {
            Directory.Delete(folder, true);
        }
    }

    [Fact]
    public void QuickToggle_SwitchedThroughEitherNameRunsItsActionsButReadingItBackDoesNot()
    {
        int switchedOn = 0, switchedOff = 0;
        List<string> changed = new List<string>();
        ToggleHost.ToggleItemViewModel toggle = new ToggleHost.ToggleItemViewModel { Checked = () => switchedOn++, Unchecked = () => switchedOff++ };
        toggle.PropertyChanged += (_, e) => changed.Add(e.PropertyName);

        toggle.Checker = () => true;
        toggle.Name = "Game DVR";
        toggle.IsChecked = false;
        toggle.IsChecked = true;

        Assert.Equal((1, 1), (switchedOn, switchedOff));
        Assert.Equal(new[] { "_IsChecked", "_Name", "_IsChecked", "_IsChecked" }, changed);
        Assert.Equal("Game DVR", toggle._Name);
    }
}
