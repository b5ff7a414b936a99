public interface IRemoteClient2
{
    /// <summary>
    /// Reads the JSON that the server answers for a path relative to its address.
    /// </summary>
    System.Threading.Tasks.Task<T> GetAsync<T>(string path, System.Threading.CancellationToken cancellationToken);
}
