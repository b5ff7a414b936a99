/*
 * Drives an editor of per-executable launch options through a list view model, a detail view model
 * and five commands for refresh, create, delete, apply and opening the registry. It also holds a
 * status message and a busy flag. The child view models and commands sit in readonly fields, so
 * bindings always see the same instances. Status and busy can be set only inside this class.
 */
using System;
using System.Threading;
using System.Windows.Threading;
using App.Views;

namespace App.Views;

public sealed partial class LoginViewModel : NotifyingModel, IDisposable
{
    private readonly IPageSource pageSource;
    /// <summary>
    /// The cancellation source is readonly, so one source serves the whole lifetime of the view
    /// model.
    /// </summary>
    private readonly CancellationTokenSource cancellation;

    public void Dispose()
    {
        cancellation.Cancel();
        cancellation.Dispose();
    }

    private readonly Dispatcher dispatcher;
    private string statusMessage;
    private bool isBusy;
    private ImageFileExecutionOptions selectedOptions;
    private ImageFileExecutionOptions originalOptions;
    private ImageFileExecutionOptions pendingOptions;
    private ImageFileExecutionOptions lastOptions;
    private readonly ExecutableEntriesViewModel listViewModel;
    private readonly ProcessOptionsViewModel detailViewModel;
    private readonly DelegateCommand refreshCommand;
    private readonly DelegateCommand createCommand;
    private readonly DelegateCommand deleteCommand;
    private readonly DelegateCommand applyCommand;
    private readonly DelegateCommand openRegistryCommand;

    public ExecutableEntriesViewModel ListViewModel => listViewModel;

    public ProcessOptionsViewModel DetailViewModel => detailViewModel;

    public DelegateCommand RefreshCommand => refreshCommand;

    public DelegateCommand CreateCommand => createCommand;

    public DelegateCommand DeleteCommand => deleteCommand;

    public DelegateCommand ApplyCommand => applyCommand;

    public DelegateCommand OpenRegistryCommand => openRegistryCommand;

    public string StatusMessage
    {
        get => statusMessage;
        private set => statusMessage = value;
    }

    public bool IsBusy
    {
        get => isBusy;
        private set => isBusy = value;
    }
}
