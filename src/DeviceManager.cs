using System;
using System.Collections.Generic;
using System.IO;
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

    /// <param name="packages">The firmware link that takes the changes file.</param>
    internal DeviceManager(PackageService packages)
    {
        this.packages = packages;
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
    /// Writes the settings' recommended values as the firmware changes file (changes.json, as the
    /// firmware settings screen does) and hands it to the firmware link; what came of it.
    /// </summary>
    public async Task<string> ApplyAsync(IReadOnlyList<BiosSetting> settings)
    {
        await gate.WaitAsync();
        try
        {
            Directory.CreateDirectory(DeviceSettingsViewModel.FirmwareFolder);
            string changes = Path.Combine(DeviceSettingsViewModel.FirmwareFolder, "changes.json");
            File.WriteAllText(changes, JsonConvert.SerializeObject(settings.ToDictionary(setting => setting.BiosKey, setting => setting.RecommendedValue), Formatting.Indented));
            string error = await packages.WriteAsync(new FileJournal(changes, "changes"), CancellationToken.None);
            return error ?? settings.Count + " settings written to the firmware" + (settings.Any(setting => setting.RequiresReboot) ? "; restart to use them." : ".");
        }
        finally
        {
            gate.Release();
        }
    }
}
