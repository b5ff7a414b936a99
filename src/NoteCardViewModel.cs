using System.Collections.Generic;
using System.Windows;
using System.Windows.Media;

internal sealed class NoteCardViewModel : ObservableModel
{
    private readonly SourceItem source;
    private readonly CodeSnippet snippet;

    public string DateCreated { get; }

    public string Name { get; }

    public string Creator { get; }

    public string Content { get; }

    public SolidColorBrush Color { get; }

    public Visibility ButtonsVisibility { get; set; }

    public List<CardButton> Buttons { get; }
}
