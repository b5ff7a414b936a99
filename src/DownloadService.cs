using System;
using System.Collections.Generic;
using System.Net;
using System.Net.Http;
using System.Text;
using System.Threading.Tasks;
using Newtonsoft.Json;

/// <summary>
/// The settings profiles kept on the program's server (its address is api_endpoint in
/// config.json): each profile's snapshot under profiles/KEY and its record under
/// profile-records/KEY.
/// </summary>
public class DownloadService
{
    private static readonly HttpClient Client = new HttpClient();

    private readonly Action<string> saved;

    /// <param name="saved">Told the file path of each profile that is downloaded.</param>
    public DownloadService(Action<string> saved)
    {
        this.saved = saved;
    }

    private static Uri Address(string path)
    {
        string endpoint = ConfigData.Load().ApiEndpoint;
        if (string.IsNullOrEmpty(endpoint))
        {
            throw new InvalidOperationException("No server address is set: api_endpoint in " + ConfigData.FilePath + ".");
        }
        return new Uri(new Uri(endpoint.TrimEnd('/') + "/"), path);
    }

    /// <summary>
    /// The records of the profiles on the server; none before the first upload.
    /// </summary>
    public async Task<List<RecordEntry>> ListAsync()
    {
        using HttpResponseMessage response = await Client.GetAsync(Address("profile-records"));
        if (response.StatusCode == HttpStatusCode.NotFound)
        {
            return new List<RecordEntry>();
        }
        response.EnsureSuccessStatusCode();
        return JsonConvert.DeserializeObject<List<RecordEntry>>(await response.Content.ReadAsStringAsync());
    }

    /// <summary>
    /// Puts the profile on the server; the key that downloads it.
    /// </summary>
    internal async Task<string> UploadAsync(string name, CloudState state)
    {
        using HttpResponseMessage posted = await Client.PostAsync(Address("profiles"), new StringContent(state.ToJson(), Encoding.UTF8, "application/json"));
        posted.EnsureSuccessStatusCode();
        string key = JsonConvert.DeserializeAnonymousType(await posted.Content.ReadAsStringAsync(), new { id = "" }).id;
        RecordEntry record = new RecordEntry { Key = key, Name = name, CreationDate = state.CapturedAtUtc.ToLocalTime(), Id = Guid.NewGuid() };
        using HttpResponseMessage put = await Client.PutAsync(Address("profile-records/" + key), new StringContent(JsonConvert.SerializeObject(record), Encoding.UTF8, "application/json"));
        put.EnsureSuccessStatusCode();
        return key;
    }

    /// <summary>
    /// Saves the server's profile of the key as a local profile of the name; its file path.
    /// </summary>
    public async Task<string> DownloadAsync(string key, string name)
    {
        if (string.IsNullOrWhiteSpace(key))
        {
            throw new ArgumentException("Enter the profile's key.");
        }
        using HttpResponseMessage response = await Client.GetAsync(Address("profiles/" + Uri.EscapeDataString(key.Trim())));
        if (response.StatusCode == HttpStatusCode.NotFound)
        {
            throw new KeyNotFoundException("No profile has the key " + key + ".");
        }
        response.EnsureSuccessStatusCode();
        string path = CloudState.Parse(await response.Content.ReadAsStringAsync()).SaveNew(name);
        saved?.Invoke(path);
        return path;
    }

    public async Task DeleteAsync(string key)
    {
        (await Client.DeleteAsync(Address("profile-records/" + key))).EnsureSuccessStatusCode();
        (await Client.DeleteAsync(Address("profiles/" + key))).EnsureSuccessStatusCode();
    }
}
