public sealed class DelegateCommand : System.Windows.Input.ICommand { private readonly System.Action<object> execute; private readonly System.Func<object, bool> canExecute;
    public DelegateCommand(System.Action<object> execute, System.Func<object, bool> canExecute = null) { this.execute = execute; this.canExecute = canExecute; }
    public event System.EventHandler CanExecuteChanged { add => System.Windows.Input.CommandManager.RequerySuggested += value; remove => System.Windows.Input.CommandManager.RequerySuggested -= value; }
    public bool CanExecute(object parameter) => canExecute == null || canExecute(parameter);
    public void Execute(object parameter) { if (CanExecute(parameter)) execute(parameter); }
}
