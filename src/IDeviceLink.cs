/// <summary>
/// Asynchronous device contract in which every call takes a cancellation token and returns a task:
/// one fetches hardware info, one sends a journal, and two read from a TimedJob into different
/// result types.
/// </summary>
public interface IDeviceLink
{
    System.Threading.Tasks.Task<HardwareResult> GetInfo(System.Threading.CancellationToken cancellationToken);

    System.Threading.Tasks.Task<OperationError> SendCommand(FileJournal journal, System.Threading.CancellationToken cancellationToken);

    System.Threading.Tasks.Task<OperationResult3> ReadRecord(TimedJob job, System.Threading.CancellationToken cancellationToken);

    System.Threading.Tasks.Task<ErrorResult3> ReadBlock(TimedJob job, System.Threading.CancellationToken cancellationToken);
}
