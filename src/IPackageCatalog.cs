/*
 * Asynchronous package contract: list packages as DeviceInfo items, resolve or plan a set of
 * DevicePolicy entries, and read the current state. Every call takes a CancellationToken.
 */
using System.Collections.Generic;
using System.Threading;
using System.Threading.Tasks;

#nullable disable
public partial interface IPackageCatalog
{
  Task<IReadOnlyList<DeviceInfo>> ListPackagesAsync(CancellationToken cancellationToken);

  Task<ResultSet> ResolveAsync(IEnumerable<DevicePolicy> policies, CancellationToken cancellationToken);

  Task<ValidationMessage> PlanAsync(IEnumerable<DevicePolicy> policies, CancellationToken cancellationToken);

  Task<ValidationMessage> GetStateAsync(CancellationToken cancellationToken);
}
