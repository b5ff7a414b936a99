using System.Collections.Generic;
using System.Linq;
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

    public Visibility ButtonsVisibility => Buttons.Count > 0 ? Visibility.Visible : Visibility.Collapsed;

    public List<CardButton> Buttons { get; }

    /// <summary>
    /// One news card: its texts in order, coloured as its first text asks (else the app's text
    /// brush), and a button for each of the source's buttons.
    /// </summary>
    public NoteCardViewModel(SourceItem source)
    {
        this.source = source;
        this.snippet = source.Contents?.FirstOrDefault();
        DateCreated = source.DateCreated.ToShortDateString();
        Name = source.Name;
        Creator = source.Creator;
        Content = string.Join("\n\n", (source.Contents ?? []).Select(c => c.Content));
        Color = string.IsNullOrEmpty(snippet?.Color)
            ? (SolidColorBrush)Application.Current.FindResource("PrimaryTextBrush")
            : new SolidColorBrush((System.Windows.Media.Color)ColorConverter.ConvertFromString(snippet.Color));
        Buttons = (source.Buttons ?? []).Select(b => new CardButton(b)).ToList();
    }
}
