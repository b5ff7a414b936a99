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
}
