/*
 * Synchronously evaluates one firmware entry to an OperationResult5, taking a cancellation token.
 */
using System.Threading;

public interface IHealthProbe
{
    OperationResult5 Evaluate(FirmwareEntry entry, CancellationToken cancellationToken);
}
