using System;
using System.Windows.Input;

public sealed partial class RelayCommand : ICommand
{
    private readonly Action<object> execute;

    private readonly Func<object, bool> canExecute;
}
