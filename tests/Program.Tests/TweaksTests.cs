using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using Xunit;

public class TweaksTests : IDisposable
{
    private readonly TempFolder boot = new TempFolder();

    private readonly string path = Environment.GetEnvironmentVariable("PATH");

    /// <summary>
    /// A bcdedit.exe of the tests' own comes first on PATH while a test runs: a script over a file
    /// of "name value" lines, answering the /set, /deletevalue and /enum that a boot step runs.
    /// </summary>
    public TweaksTests()
    {
        string bcdedit = Path.Combine(boot.Path, "bcdedit.exe");
        File.WriteAllText(bcdedit, "#!/bin/sh\nstore=\"$(dirname \"$0\")/boot.txt\"\ntouch \"$store\"\ncase \"$1\" in\n  /enum) cat \"$store\" ;;\n"
            + "  *) grep -v \"^$3 \" \"$store\" > \"$store.$$\"; [ \"$1\" = /set ] && echo \"$3 $4\" >> \"$store.$$\"; mv \"$store.$$\" \"$store\" ;;\nesac\n");
        File.SetUnixFileMode(bcdedit, UnixFileMode.UserRead | UnixFileMode.UserWrite | UnixFileMode.UserExecute);
        Environment.SetEnvironmentVariable("PATH", boot.Path + Path.PathSeparator + path);
    }

    public void Dispose()
    {
        Environment.SetEnvironmentVariable("PATH", path);
        boot.Dispose();
    }

    private static RegistryTweak2 BootStep(string key) => new RegistryTweak2
    {
        TweakType = "Bcdedit",
        Key = key,
        Values = [new ValueDescriptor { ValueTypes = ["On"], Value = "Yes" }, new ValueDescriptor { ValueTypes = ["Default"], ValueName = "(Delete)" }],
    };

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
    }

    [Fact]
    public void TweakStep_WritesItsOnAndOffValues()
    {
        RegistryTweak2 step = BootStep("disabledynamictick");
        Assert.Equal("Yes", step.DataOf("On"));
        Assert.True(step.HasValue("Off"));
        Assert.Null(step.DataOf("Off"));
        Assert.False(step.HasValue("Best"));

        TweakDefinition tweak = new TweakDefinition { Tweaks = [step] };
        tweak.Apply(true);
        Assert.Equal("Yes", step.Read());
        Assert.True(tweak.ReadState());
        tweak.Apply(false);
        Assert.Null(step.Read());
        Assert.False(tweak.ReadState());
    }

    [Fact]
    public async System.Threading.Tasks.Task SwitchAsync_SaysWhatCameOfEachTweakAndOnlyATweakThatCameOnMarksTheOptimizationApplied()
    {
        using TempFolder temp = new TempFolder();
        string custom = temp.Point(() => TweakDefinition.CustomFolder, folder => TweakDefinition.CustomFolder = folder, "custom-tweaks");
        temp.Point(() => ComparisonWizard.StatePath, file => ComparisonWizard.StatePath = file, "first-run.json");
        new TweakDefinition { Id = Guid.NewGuid(), Name = "Mine", Type = "Double", Tweaks = [BootStep("useplatformtick")] }.Save(custom);
        new TweakDefinition { Id = Guid.NewGuid(), Name = "Broken", Type = "Double", Tweaks = [new RegistryTweak2 { TweakType = "Unknown" }] }.Save(custom);
        List<TweakItemViewModel> tweaks = SettingsViewModel.LoadRows();

        Assert.Equal("No tweak is chosen", await SettingsViewModel.SwitchAsync([], true));
        Assert.Equal("Broken: No step of type Unknown.", await SettingsViewModel.SwitchAsync(tweaks.Where(t => t.Name == "Broken"), true));
        Assert.False(File.Exists(ComparisonWizard.StatePath));

        Assert.Equal("Mine: " + lang.Enabled, await SettingsViewModel.SwitchAsync(tweaks.Where(t => t.Name == "Mine"), true));
        Assert.True(ComparisonWizard.Update(_ => { }).Applied);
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
        using TempFolder temp = new TempFolder();
        string folder = temp.Path;
        new TweakDefinition { Id = Guid.NewGuid(), Name = "Mine", Type = "Double", Tweaks = [step] }.Save(folder);
        TweakDefinition kept = Assert.Single(TweakDefinition.LoadCustom(folder));
        RegistryTweak2 keptStep = Assert.Single(kept.Tweaks);
        Assert.Equal("Mine", kept.Name);
        Assert.Equal((@"HKEY_CURRENT_USER\Software\Custom", "Flag", "QWord"), (keptStep.Path, keptStep.Key, keptStep.ValueFormat));
        Assert.Equal("5", keptStep.DataOf("On"));
        Assert.Null(keptStep.DataOf("Off"));
    }
}
