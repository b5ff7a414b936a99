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

    /// <summary>
    /// FixCommand runs the fix once at a time.
    /// </summary>
    public FixItemViewModel(CheckItem item, Func<Task> fixAction)
    {
        this.item = item;
        this.fixAction = fixAction;
        FixCommand = new RelayCommand(async () =>
        {
            if (isRunning)
            {
                return;
            }
            isRunning = true;
            try
            {
                await fixAction();
            }
            finally
            {
                isRunning = false;
            }
        });
    }
}
