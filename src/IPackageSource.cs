/*
 * Contract for listing ConfigSource items asynchronously as a read-only list, honoring a
 * cancellation token.
 */
using System.Net.Http;
using System.Threading.Tasks;
using System.Threading;
using System.Collections.Generic;

public interface IPackageSource
{
    System.Threading.Tasks.Task<System.Collections.Generic.IReadOnlyList<ConfigSource>> ListItemsAsync(System.Threading.CancellationToken cancellationToken);
}
