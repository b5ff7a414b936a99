/*
 * Describes a path shown in a flyout: its text, the path itself, and what opening it leads to.
 * Text, path, open target and command notify through SetProperty, while DetailsText and
 * PathVisibility are get-only and stay fixed once the object is built.
 */
using System.Windows;

internal sealed class PathDetailsViewModel : ObservableModel
{
    private string text;
    private string pathText;
    private string openPath;
    private PathTargetKind openTargetKind;
    private RelayCommand openCommand;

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
    /// Computed on each read from OpenTargetKind. Only File and Url make it Visible, and every
    /// other kind collapses it.
    /// </summary>
    public Visibility OpenVisibility =>
        OpenTargetKind is PathTargetKind.File or
        PathTargetKind.Url
            ? Visibility.Visible
            : Visibility.Collapsed;
}
