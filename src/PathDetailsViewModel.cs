/*
 * Describes a path shown in a flyout: its text, the path itself, and what opening it leads to.
 * Text, path, open target and command notify through SetProperty, while DetailsText and
 * PathVisibility are get-only and stay fixed once the object is built.
 */
using System.Diagnostics;
using System.IO;
using System.Windows;

internal sealed class PathDetailsViewModel : ObservableModel
{
    private string text;
    private string pathText;
    private string openPath;
    private PathTargetKind openTargetKind;
    private RelayCommand openCommand;

    public PathDetailsViewModel(string text, string path, PathTargetKind kind)
    {
        Text = text;
        PathText = path;
        OpenPath = path;
        OpenTargetKind = string.IsNullOrEmpty(path) ? PathTargetKind.None : kind;
        DetailsText = string.IsNullOrEmpty(path) ? text : text + ": " + path;
        PathVisibility = string.IsNullOrEmpty(path) ? Visibility.Collapsed : Visibility.Visible;
        OpenCommand = new RelayCommand(() => Open(OpenPath, OpenTargetKind));
    }

    /// <summary>
    /// Shows a file in its folder, opens a folder, or opens an address in the browser.
    /// </summary>
    internal static void Open(string path, PathTargetKind kind)
    {
        if (kind == PathTargetKind.File && File.Exists(path))
        {
            Process.Start("explorer.exe", $"/select,\"{path}\"");
        }
        else if (kind == PathTargetKind.Url || (kind == PathTargetKind.File && Directory.Exists(path)))
        {
            Process.Start(new ProcessStartInfo(path) { UseShellExecute = true });
        }
    }

    public string Text
    {
        get => text;
        set => SetProperty(ref text, value);
    }

    public string PathText
    {
        get => pathText;
        set => SetProperty(ref pathText, value);
    }

    public string DetailsText { get; }

    public Visibility PathVisibility { get; }

    public string OpenPath
    {
        get => openPath;
        set => SetProperty(ref openPath, value);
    }

    public PathTargetKind OpenTargetKind
    {
        get => openTargetKind;
        set => SetProperty(ref openTargetKind, value);
    }

    public RelayCommand OpenCommand
    {
        get => openCommand;
        set => SetProperty(ref openCommand, value);
    }

    /// <summary>
    /// Computed on each read from OpenTargetKind. Only File and Url make it Visible, and None (a
    /// detail with nothing to open) collapses it.
    /// </summary>
    public Visibility OpenVisibility =>
        OpenTargetKind is PathTargetKind.File or
        PathTargetKind.Url
            ? Visibility.Visible
            : Visibility.Collapsed;
}
