/*
 * Links one CheckItem to an asynchronous fix action exposed as FixCommand, with an isRunning flag.
 */
using System;
using System.Threading.Tasks;

internal sealed class FixItemViewModel : ObservableModel
{
    private readonly CheckItem item;
    private readonly Func<Task> fixAction;
    private bool isRunning;

    public RelayCommand FixCommand { get; }
}
