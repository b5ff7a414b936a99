/// <summary>
/// Exposes mouse-move and mouse-down commands as read-only properties over private fields.
/// </summary>
internal sealed class MouseCommandsViewModel
{
    private DelegateCommand _mouseMoveCommand;
    private DelegateCommand _mouseDownCommand;

    public DelegateCommand MouseMoveCommand => _mouseMoveCommand;

    public DelegateCommand MouseDownCommand => _mouseDownCommand;
}
