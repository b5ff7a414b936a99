/*
 * View model that owns a store catalog, a dispatcher and one cancellation source shared by its
 * work. It exposes list and detail child view models and commands to refresh, create, delete,
 * apply and open the registry. It tracks four separate option slots: selected, editing, pending
 * and applied. Status text and the busy flag change only inside this class.
 */
using System;
using System.Threading;
using System.Windows.Threading;
using App.Views;

public sealed class MainViewModel2 : ObservableModel, IDisposable
{
    private readonly IStoreCatalog _catalog;
    /// <summary>
    /// Dispose cancels this source, so any operation watching its token is told to stop.
    /// </summary>
    private readonly CancellationTokenSource _cancellation;
    private readonly Dispatcher _dispatcher;
    private string _statusMessage;
    private bool _isBusy;
    private ImageFileExecutionOptions _selectedOptions;
    private ImageFileExecutionOptions _editingOptions;
    private ImageFileExecutionOptions _pendingOptions;
    private ImageFileExecutionOptions _appliedOptions;
    private readonly ExecutableListViewModel _listViewModel;
    private readonly DetailViewModel _detailViewModel;
    private readonly RelayCommand _refreshCommand;
    private readonly RelayCommand _createCommand;
    private readonly RelayCommand _deleteCommand;
    private readonly RelayCommand _applyCommand;
    private readonly RelayCommand _openRegistryCommand;

    public ExecutableListViewModel ListViewModel => _listViewModel;

    public DetailViewModel DetailViewModel => _detailViewModel;

    public RelayCommand RefreshCommand => _refreshCommand;

    public RelayCommand CreateCommand => _createCommand;

    public RelayCommand DeleteCommand => _deleteCommand;

    public RelayCommand ApplyCommand => _applyCommand;

    public RelayCommand OpenRegistryCommand => _openRegistryCommand;

    /// <summary>
    /// The private setter means only this class changes the status text.
    /// </summary>
    public string StatusMessage
    {
        get => _statusMessage;
        private set => _statusMessage = value;
    }

    /// <summary>
    /// The private setter means only this class changes the busy flag.
    /// </summary>
    public bool IsBusy
    {
        get => _isBusy;
        private set => _isBusy = value;
    }

    /// <summary>
    /// Cancels before disposing so that token observers see the cancellation. The null-conditional
    /// calls do nothing when no source exists.
    /// </summary>
    public void Dispose()
    {
        _cancellation?.Cancel();
        _cancellation?.Dispose();
    }
}
