/*
 * Asynchronously fetches a named manifest as SettingsContainer, or sends a body under
 * RequestOptions and returns a string.
 */
using System.Threading;
using System.Threading.Tasks;

public interface IRemoteClient
{
    Task<SettingsContainer> GetManifestAsync(string name, CancellationToken cancellationToken);
    Task<string> SendRequestAsync(RequestOptions options, string body, CancellationToken cancellationToken);
}
