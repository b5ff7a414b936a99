/*
 * Drives an editor of per-executable launch options through a list view model, a detail view model
 * and five commands for refresh, create, delete, apply and opening the registry. It also holds a
 * status message and a busy flag. The child view models and commands sit in readonly fields, so
 * bindings always see the same instances. Status and busy can be set only inside this class.
 */
using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.Linq;
using System.Threading;
using System.Threading.Tasks;
using System.Windows.Threading;
using App.Views;
using Microsoft.Win32;

namespace App.Views;

public sealed partial class LoginViewModel : NotifyingModel, IDisposable
{
    private readonly IStoreCatalog pageSource;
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

    /// <summary>
    /// Lists the programs under the Image File Execution Options key at once; Delete and Apply are
    /// refused for the critical system programs.
    /// </summary>
    public LoginViewModel()
    {
        pageSource = new ImageFileExecutionOptionsStore();
        cancellation = new CancellationTokenSource();
        listViewModel = new ExecutableEntriesViewModel((sender, entry) =>
        {
            if (entry != selectedOptions)
            {
                Run(() => OpenAsync(entry, false));
            }
        });
        detailViewModel = new ProcessOptionsViewModel();
        refreshCommand = new DelegateCommand(_ => Run(() => ShowAsync(selectedOptions?.ExecutableName, selectedOptions?.IsFromWow6432Node == true, false)));
        createCommand = new DelegateCommand(name => Run(() => CreateAsync(name as string)));
        deleteCommand = new DelegateCommand(_ => Run(DeleteAsync), _ => CanChange());
        applyCommand = new DelegateCommand(_ => Run(ApplyAsync), _ => CanChange());
        openRegistryCommand = new DelegateCommand(_ => OpenRegistry(), _ => detailViewModel.HasEntry);
        refreshCommand.Execute(null);
    }

    private bool CanChange() => detailViewModel.HasEntry && !detailViewModel.IsCriticalExecutable;

    private async void Run(Func<Task> work)
    {
        if (IsBusy)
        {
            return;
        }
        IsBusy = true;
        detailViewModel.IsBusy = true;
        try
        {
            await work();
        }
        catch (Exception e)
        {
            StatusMessage = e.Message;
        }
        finally
        {
            IsBusy = false;
            detailViewModel.IsBusy = false;
            System.Windows.Input.CommandManager.InvalidateRequerySuggested();
        }
    }

    /// <summary>
    /// Lists the entries again and shows the one of that name and view (none when it is gone).
    /// </summary>
    private async Task ShowAsync(string name, bool wow, bool isNew)
    {
        IReadOnlyList<ImageFileExecutionOptions> items = await pageSource.ListItemsAsync(cancellation.Token);
        listViewModel.Entries.Clear();
        foreach (ImageFileExecutionOptions item in items)
        {
            listViewModel.Entries.Add(item);
        }
        ImageFileExecutionOptions row = items.FirstOrDefault(item => item.IsFromWow6432Node == wow && string.Equals(item.ExecutableName, name, StringComparison.OrdinalIgnoreCase));
        await OpenAsync(row, isNew);
        listViewModel.SelectedEntry = row;
        StatusMessage = items.Count + " programs have launch options.";
    }

    /// <summary>
    /// Shows a listed entry in the editor, which edits a second copy read from the store.
    /// </summary>
    private async Task OpenAsync(ImageFileExecutionOptions row, bool isNew)
    {
        selectedOptions = row;
        originalOptions = row;
        ImageFileExecutionOptions editable = row == null ? null : await pageSource.FindItemAsync(row.ExecutableName, row.IsFromWow6432Node, cancellation.Token);
        detailViewModel.Load(originalOptions, editable, isNew);
    }

    private async Task CreateAsync(string name)
    {
        name = System.IO.Path.GetFileName((name ?? string.Empty).Trim());
        if (name.Length == 0)
        {
            StatusMessage = "Type the program's file name, such as game.exe.";
            return;
        }
        bool exists = await pageSource.FindItemAsync(name, false, cancellation.Token) != null;
        if (!exists)
        {
            await pageSource.SaveItemAsync(new ImageFileExecutionOptions { ExecutableName = name }, cancellation.Token);
        }
        await ShowAsync(name, false, !exists);
        StatusMessage = exists ? name + " already has launch options." : "Created the launch options of " + name + ".";
    }

    private async Task DeleteAsync()
    {
        string name = detailViewModel.OriginalExecutableName;
        await pageSource.RemoveItemAsync(name, detailViewModel.OriginalWowFlag, cancellation.Token);
        await ShowAsync(null, false, false);
        StatusMessage = "Deleted the launch options of " + name + ".";
    }

    /// <summary>
    /// Writes the edited entry; a changed WOW64 view moves it from the view it was loaded from.
    /// </summary>
    private async Task ApplyAsync()
    {
        pendingOptions = detailViewModel.EditableEntry;
        lastOptions = await pageSource.UpdateItemAsync(pendingOptions, detailViewModel.OriginalExecutableName, detailViewModel.OriginalWowFlag, cancellation.Token);
        await ShowAsync(pendingOptions.ExecutableName, pendingOptions.IsFromWow6432Node, false);
        StatusMessage = "Applied the launch options of " + pendingOptions.ExecutableName + ".";
    }

    /// <summary>
    /// Registry Editor opens at the key it last showed, which it keeps in LastKey.
    /// </summary>
    private void OpenRegistry()
    {
        try
        {
            using (RegistryKey regedit = Registry.CurrentUser.CreateSubKey(@"Software\Microsoft\Windows\CurrentVersion\Applets\Regedit"))
            {
                regedit.SetValue("LastKey", @"Computer\" + detailViewModel.RegistryPath);
            }
            Process.Start(new ProcessStartInfo("regedit.exe", "-m") { UseShellExecute = true });
        }
        catch (Exception e)
        {
            StatusMessage = e.Message;
        }
    }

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
        private set => Set(ref statusMessage, value);
    }

    public bool IsBusy
    {
        get => isBusy;
        private set => Set(ref isBusy, value);
    }
}
