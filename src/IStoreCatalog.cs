/*
 * Asynchronous catalog of ImageFileExecutionOptions entries that can list all, find, save, remove
 * and update them, each taking a cancellation token. Find, remove and update also take a string
 * and a Boolean.
 */
using System.Collections.Concurrent;
using System.Collections.Immutable;
using System.Collections.Generic;
using System.Linq.Expressions;
using System.Runtime;
using System.Runtime.CompilerServices;

public interface IStoreCatalog
{
    System.Threading.Tasks.Task<System.Collections.Generic.IReadOnlyList<App.Views.ImageFileExecutionOptions>> ListItemsAsync(System.Threading.CancellationToken p0);
    System.Threading.Tasks.Task<App.Views.ImageFileExecutionOptions> FindItemAsync(string p0, bool p1, System.Threading.CancellationToken p2);
    System.Threading.Tasks.Task SaveItemAsync(App.Views.ImageFileExecutionOptions p0, System.Threading.CancellationToken p1);
    System.Threading.Tasks.Task RemoveItemAsync(string p0, bool p1, System.Threading.CancellationToken p2);
    /// <summary>
    /// Returns the resulting ImageFileExecutionOptions, unlike save and remove, which return a bare
    /// Task.
    /// </summary>
    System.Threading.Tasks.Task<App.Views.ImageFileExecutionOptions> UpdateItemAsync(App.Views.ImageFileExecutionOptions p0, string p1, bool p2, System.Threading.CancellationToken p3);
}
