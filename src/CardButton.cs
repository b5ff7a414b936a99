/*
 * Binds one card button's style, content text and command, all fixed after construction.
 */
using System.Windows;

internal sealed class CardButton : ObservableModel
{
    private readonly StyledText _text;

    public Style Style { get; }

    public string Content { get; }

    public RelayCommand Command { get; }

    /// <summary>
    /// A card's button: its text, the app style its Style names (BasicButton when it names none),
    /// and a command that opens the address the button's Name holds.
    /// </summary>
    public CardButton(StyledText text)
    {
        _text = text;
        Content = text.Content;
        Style = Application.Current.TryFindResource(string.IsNullOrEmpty(text.Style) ? "BasicButton" : text.Style) as Style;
        Command = new RelayCommand(() => System.Diagnostics.Process.Start(new System.Diagnostics.ProcessStartInfo(_text.Name) { UseShellExecute = true }));
    }
}
