using System.Windows;
using System.Windows.Input;

internal sealed class MouseInteraction
{
    private readonly UIElement _element;

    private readonly MouseEventArgs _args;
}
