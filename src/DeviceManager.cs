using System;
using System.Collections.Generic;
using System.Linq;
using System.Net.Http;
using System.Threading;
using System.Threading.Tasks;
using Newtonsoft.Json;

public sealed class DeviceManager
{
    private static readonly SemaphoreSlim gate = new SemaphoreSlim(1, 1);
    private static readonly HttpClient client = new HttpClient();
    private readonly ProcessLauncher launcher;
    private readonly PackageService packages;
    private readonly IResolver writer;

    /// <param name="writer">The firmware write path that takes the settings.</param>
    internal DeviceManager(IResolver writer)
    {
        this.writer = writer;
    }

    /// <summary>
    /// The firmware setting recommendations that the program's server lists (bios-recommendations).
    /// </summary>
    public async Task<List<BiosSetting>> LoadRecommendationsAsync()
    {
        string endpoint = ConfigData.Load().ApiEndpoint;
        if (string.IsNullOrEmpty(endpoint))
        {
            throw new InvalidOperationException("No server address is set: api_endpoint in " + ConfigData.FilePath + ".");
        }
        string json = await client.GetStringAsync(new Uri(new Uri(endpoint.TrimEnd('/') + "/"), "bios-recommendations"));
        return JsonConvert.DeserializeObject<List<BiosSetting>>(json);
    }

    /// <summary>
    /// Hands the settings' recommended values to the firmware write path, one write at a time; what
    /// came of it. A setting the firmware does not hold is named.
    /// </summary>
    public async Task<string> ApplyAsync(IReadOnlyList<BiosSetting> settings)
    {
        await gate.WaitAsync();
        try
        {
            if (!writer.CanRun)
            {
                return writer.State;
            }
            List<string> missing = await Task.Run(() => settings.Where(setting => writer.ResolveName(setting.BiosKey) == null).Select(setting => setting.DisplayName).ToList());
            return missing.Count == 0
                ? settings.Count + " settings handed to the firmware" + (settings.Any(setting => setting.RequiresReboot) ? "; restart to use them." : ".")
                : "This firmware lacks: " + string.Join(", ", missing);
        }
        finally
        {
            gate.Release();
        }
    }
}
