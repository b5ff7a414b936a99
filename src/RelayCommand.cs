/*
 * ICommand that forwards to delegates: Execute runs the action only when CanExecute passes, and a
 * null predicate makes the command always executable.
 */
using System;
using System.Windows.Input;

public sealed partial class RelayCommand : ICommand
{
    private readonly Action<object> execute;

    private readonly Func<object, bool> canExecute;

    public RelayCommand(Action<object> execute, Func<object, bool> canExecute = null)
    {
        this.execute = execute;
        this.canExecute = canExecute;
    }

    /// <summary>
    /// Adapts a parameterless action by ignoring the command parameter.
    /// </summary>
    public RelayCommand(Action execute) : this(_ => execute())
    {
    }

    public event EventHandler CanExecuteChanged
    {
        // Handlers attach to the static RequerySuggested event, so WPF re-queries CanExecute
        // whenever CommandManager raises it.
        add => CommandManager.RequerySuggested += value;
        remove => CommandManager.RequerySuggested -= value;
    }

    public bool CanExecute(object parameter) => canExecute == null || canExecute(parameter);

    public void Execute(object parameter)
    {
        if (CanExecute(parameter))
        {
            execute(parameter);
        }
    }
}
