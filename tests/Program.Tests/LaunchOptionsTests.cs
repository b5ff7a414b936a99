using System;
using System.IO;
using System.Linq;
using App.Views;
using Xunit;

public class LaunchOptionsTests
{
    private static ImageFileExecutionOptions Entry(string name) => new ImageFileExecutionOptions
    {
        ExecutableName = name,
        Mitigations = new MitigationOptions(),
        SilentExit = new SilentExitOptions(),
        PerfOptions = new PerfSettings(),
    };

    private static ProcessOptionsViewModel Editor(ImageFileExecutionOptions entry)
    {
        ProcessOptionsViewModel editor = new ProcessOptionsViewModel();
        editor.Load(entry, entry, false);
        return editor;
    }

    [Fact]
    public void CriticalPrograms_AreMatchedByPathOrFileNameIgnoringCase()
    {
        // The match by file name alone needs Windows' path separator, so only paths are tried here.
        Assert.True(Editor(Entry("c:/windows/system32/LSASS.EXE")).IsCriticalExecutable);
        Assert.False(Editor(Entry("notepad.exe")).IsCriticalExecutable);
        Assert.False(Editor(null).IsCriticalExecutable);
    }

    [Fact]
    public void BlockAndLoggingPresets_ExcludeEachOtherAndSetTheAuditMode()
    {
        ImageFileExecutionOptions entry = Entry("game.exe");
        ProcessOptionsViewModel editor = Editor(entry);
        Assert.True(editor.BlockExecutionPreset);
        Assert.False(editor.IsDirty);

        editor.LoggingPreset = true;
        Assert.False(editor.BlockExecutionPreset);
        Assert.True(editor.ShowAuditOnly);
        Assert.True(entry.Mitigations.AuditOnly);
        Assert.True(editor.IsDirty);

        editor.BlockExecutionPreset = true;
        Assert.False(editor.LoggingPreset);
        Assert.False(entry.Mitigations.AuditOnly);

        Assert.True(Editor(entry).BlockExecutionPreset);
        entry.Mitigations.AuditOnly = true;
        ProcessOptionsViewModel audited = Editor(entry);
        Assert.True(audited.LoggingPreset);
        Assert.False(audited.BlockExecutionPreset);
    }

    [Fact]
    public void GlobalFlagText_IsReadAsHexadecimalWithOrWithoutPrefix()
    {
        ImageFileExecutionOptions entry = Entry("game.exe");
        entry.GlobalFlag = 0x202;
        ProcessOptionsViewModel editor = Editor(entry);
        Assert.Equal("0x00000202", editor.GlobalFlagText);
        Assert.Equal(new ulong[] { 0x2, 0x200 }, editor.GlobalFlagOptions.Where(option => option.IsChecked).Select(option => option.Mask));

        editor.GlobalFlagText = "2000000";
        Assert.Equal(0x2000000UL, entry.GlobalFlag);
        Assert.Equal(new ulong[] { 0x2000000 }, editor.GlobalFlagOptions.Where(option => option.IsChecked).Select(option => option.Mask));

        editor.GlobalFlagText = " 0X10 ";
        Assert.Equal(0x10UL, entry.GlobalFlag);

        editor.GlobalFlagText = "zz";
        Assert.Null(entry.GlobalFlag);
        Assert.DoesNotContain(editor.GlobalFlagOptions, option => option.IsChecked);
    }

    [Fact]
    public void DebuggerCheck_FindsPathsWithSpacesQuotedOrNot()
    {
        using TempFolder temp = new TempFolder();
        string folder = Path.Combine(temp.Path, "My Tools");
        Directory.CreateDirectory(folder);
        string debugger = Path.Combine(folder, "debugger.exe");
        File.WriteAllText(debugger, "");
        ImageFileExecutionOptions entry = Entry("game.exe");
        entry.Debugger = debugger + " -p 1";
        ProcessOptionsViewModel editor = Editor(entry);
        Assert.True(editor.HasDebugger);
        Assert.Null(editor.DebuggerValidationMessage);

        entry.Debugger = "\"" + debugger + "\" -p 1";
        Assert.Null(editor.DebuggerValidationMessage);

        entry.Debugger = "\"" + debugger;
        Assert.Null(editor.DebuggerValidationMessage);

        entry.Debugger = Path.Combine(folder, "missing.exe") + " -p";
        Assert.NotNull(editor.DebuggerValidationMessage);
        Assert.True(editor.IsDirty);
    }

    [Fact]
    public void MitigationOptions_KeepTheBitsAndBytesTheEditorDoesNotShow()
    {
        MitigationOptions options = new MitigationOptions();
        Assert.Equal(0x100000021000L, ImageFileExecutionOptionsStore.MitigationValue(0x100000021000L, options));

        options.BottomUpAslr = true;
        options.ControlFlowGuard = true;
        byte[] old = BitConverter.GetBytes(0x100000021000L).Concat(new byte[] { 1, 0, 0, 0, 0, 0, 0, 0x10 }).ToArray();
        byte[] written = Assert.IsType<byte[]>(ImageFileExecutionOptionsStore.MitigationValue(old, options));
        Assert.Equal(0x110000011000UL, BitConverter.ToUInt64(written, 0));
        Assert.Equal(old.Skip(8), written.Skip(8));
        Assert.Equal(0x10000010000UL, BitConverter.ToUInt64(Assert.IsType<byte[]>(ImageFileExecutionOptionsStore.MitigationValue(new byte[] { 0, 0, 1 }, options)), 0));

        Assert.Null(ImageFileExecutionOptionsStore.MitigationValue(0x10000L, new MitigationOptions()));
    }

    [Fact]
    public void PerfOptions_TakeTheValuesWindowsReadsForTheChosenPriority()
    {
        ImageFileExecutionOptions entry = Entry("game.exe");
        entry.PerfOptions.CpuPriority = "6";
        entry.PerfOptions.IoPriority = "1";
        entry.PerfOptions.PagePriority = "5";
        ProcessOptionsViewModel editor = Editor(entry);
        Assert.Equal("Above Normal", editor.SelectedCpuPriority.DisplayName);
        Assert.Equal("Low", editor.SelectedIoPriority.DisplayName);
        Assert.Equal("High", editor.SelectedPagePriority.DisplayName);

        PriorityOption Option(System.Collections.Generic.IEnumerable<PriorityOption> options, string name) => options.Single(option => option.DisplayName == name);
        editor.SelectedCpuPriority = Option(editor.CpuPriorityOptions, "High");
        editor.SelectedIoPriority = Option(editor.IoPriorityOptions, "High");
        editor.SelectedPagePriority = Option(editor.PagePriorityOptions, "Very low");
        Assert.Equal(("3", "3", "1"), (entry.PerfOptions.CpuPriority, entry.PerfOptions.IoPriority, entry.PerfOptions.PagePriority));
        Assert.True(editor.IsDirty);
    }
}
