/*
 * Holds an asynchronous operation that returns a string, along with its completion callback, its
 * cancel operation, the pending task, a started flag and a _sync object.
 */
using System;
using System.Threading.Tasks;

internal sealed class DeferredOperation
{
    private readonly object _sync;
    private string _description;
    private string _statusText;
    private string _resultText;
    private Func<Task<string>> _operation;
    private Action _onCompleted;
    private Func<Task> _cancelOperation;
    private Task<bool> _pendingTask;
    private bool _started;

    public string Name { get; set; }

    public string Description => _description;

    public DeferredOperation(string name, string description, Func<Task<string>> operation)
    {
        _sync = new object();
        Name = name;
        _description = description;
        _operation = operation;
    }

    /// <summary>
    /// Runs the operation on the thread pool and keeps and answers its result text.
    /// </summary>
    public async Task<string> RunAsync()
    {
        _started = true;
        _resultText = await Task.Run(_operation);
        return _resultText;
    }
}
