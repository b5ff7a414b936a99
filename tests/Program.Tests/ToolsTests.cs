using System;
using System.Collections.Generic;
using System.IO;
using App.Views;
using Xunit;

public class ToolsTests
{
    [Fact]
    public void Pin_IsKeptHashedAndChecked()
    {
        using TempFolder temp = new TempFolder();
        temp.Point(() => PinSetupViewModel.PinFile, file => PinSetupViewModel.PinFile = file, "pin.json");
        Assert.False(PinSetupViewModel.IsPin("1234"));

        PinSetupViewModel.KeepPin("1234");

        Assert.True(PinSetupViewModel.IsPin("1234"));
        Assert.False(PinSetupViewModel.IsPin("4321"));
        Assert.DoesNotContain("1234", File.ReadAllText(PinSetupViewModel.PinFile));
    }

    [Fact]
    public void ContextMenuRows_NestSubmenusAndExpandIconPaths()
    {
        Environment.SetEnvironmentVariable("ProgramToolsRoot", "root");
        using TempFolder temp = new TempFolder();
        RegistryTweakScanner scanner = new RegistryTweakScanner(Path.Combine(temp.Path, "backup.json"), () => false);
        ShellMenuEntry tools = new ShellMenuEntry
        {
            ItemId = @"HKEY_LOCAL_MACHINE\Software\Classes\Directory\shell\Tools",
            Title = "&Tools",
            IconPath = "\"%ProgramToolsRoot%\\tools, old.dll\",-101",
            Values = new List<ScanFilter> { new ScanFilter { Name = "LegacyDisable", Exists = true } },
        };
        ShellMenuEntry open = new ShellMenuEntry
        {
            ItemId = @"HKEY_CURRENT_USER\Software\Classes\Directory\shell\Tools\shell\Open",
            ParentItemId = tools.ItemId,
            Title = "Open && run",
            IconPath = "%ProgramToolsRoot%\\open.ico",
            CommandPath = "tool.exe",
            CommandArguments = "\"%1\"",
            Values = new List<ScanFilter> { new ScanFilter { Name = "Extended", Exists = true } },
        };

        MenuItemViewModel row = Assert.Single(ShellMenuEditorViewModel.CreateRows(new[] { tools, open }, scanner));

        Assert.Equal("Tools", row.DisplayTitle);
        Assert.True(row.HasChildren);
        Assert.True(row.IsDimmed);
        Assert.Equal("Admin", row.BadgeText);
        Assert.Equal("root\\tools, old.dll", row.Descriptor.IconPath);
        Assert.Equal(-101, row.Descriptor.IconIndex);
        MenuItemViewModel child = Assert.Single(row.Children);
        Assert.Same(row, child.Parent);
        Assert.Equal("Open & run", child.DisplayTitle);
        Assert.False(child.HasChildren || child.IsDimmed);
        Assert.Equal("tool.exe \"%1\"", child.Subtitle);
        Assert.Equal("Shift+right-click", child.MenuMetaText);
        Assert.False(child.Descriptor.IsVisible);
        Assert.Null(child.BadgeText);
        Assert.Equal("root\\open.ico", child.Descriptor.IconPath);
        Assert.Equal(0, child.Descriptor.IconIndex);
    }

    [Fact]
    public void SavedCommands_AreKeptAndReadBack()
    {
        using TempFolder temp = new TempFolder();
        temp.Point(() => CommandListViewModel.CommandsFile, file => CommandListViewModel.CommandsFile = file, "commands.json");
        CommandListViewModel list = new CommandListViewModel();

        list.Commands.Add(new CommandItem { Name = "Flush DNS", Cmd = "ipconfig /flushdns" });
        list.Commands[0].CmdAdd = "pause";

        CommandItem read = Assert.Single(new CommandListViewModel().Commands);
        Assert.Equal("Flush DNS", read.Name);
        Assert.Equal("ipconfig /flushdns", read.Cmd);
        Assert.Equal("pause", read.CmdAdd);
    }

    [Fact]
    public void ConsoleSearch_FindsTheProfilesLaunchOptionsAndAutoexecVariables()
    {
        using TempFolder temp = new TempFolder();
        string steam = temp.Path;
        string user = Path.Combine(steam, "userdata", "4242");
        Directory.CreateDirectory(Path.Combine(user, "config"));
        Directory.CreateDirectory(Path.Combine(user, "730", "local", "cfg"));
        File.WriteAllText(Path.Combine(user, "config", "localconfig.vdf"),
            "\"UserLocalConfigStore\"\n{\n\t\"friends\"\n\t{\n\t\t\"PersonaName\"\t\t\"Ann \\\"A\\\"\"\n\t}\n" +
            "\t\"Software\" { \"Valve\" { \"Steam\" { \"apps\" { \"10\" { \"LaunchOptions\" \"-other\" }\n" +
            "\t\"730\" { // the game\n\"LaunchOptions\" \"-novid -freq 144 +fps_max 0 -tickrate -1\" } } } } }\n}\n");
        File.WriteAllText(Path.Combine(user, "730", "local", "cfg", "autoexec.cfg"),
            "// rates\nrate 786432\n\ncl_showfps \"1\" // counter\nfps_max 400\n");

        GameLaunchProfile profile = new ProfileSelectorModel(steam).SelectedProfile;

        Assert.Equal("Ann \"A\" (4242)", profile.FullName);
        Assert.Equal(new[] { "-novid", "-freq 144", "+fps_max 0", "-tickrate -1" }, profile.CommandDescriptors.ConvertAll(command => command.Command));
        profile.CSGOLaunchOptionsVMs[1]._IsChecked = false;
        Assert.Equal("-novid +fps_max 0 -tickrate -1", profile.CheckedLaunchOptions);

        List<ConsoleVariableInfo> variables = profile.SettingDescriptors.ConvertAll(setting => new ConsoleVariableInfo(setting));
        Assert.Equal(new[] { "rate", "cl_showfps", "fps_max" }, variables.ConvertAll(variable => variable.Command));
        Assert.Equal("1", variables[1].DefaultValue);
        Assert.Equal(new[] { "cl_showfps", "fps_max" }, variables.FindAll(variable => variable.Matches(" FPS")).ConvertAll(variable => variable.Command));
        Assert.Equal(new[] { "fps_max" }, variables.FindAll(variable => variable.Matches("400")).ConvertAll(variable => variable.Command));
        Assert.Equal(3, variables.FindAll(variable => variable.Matches("")).Count);
        Assert.Single(profile.CommandDescriptors.FindAll(command => new CommandInfo(command).Matches("FREQ")));
    }
}
