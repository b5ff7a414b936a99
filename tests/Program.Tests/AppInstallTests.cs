using System.IO;
using System.Threading;
using System.Threading.Tasks;
using IxvoZa.Modules.AppFeatures.Modules.StoreX.Domain.Models;
using Xunit;

public class AppInstallTests
{
    [Fact]
    public async Task AppInstall_SearchesTheServersCatalogAndDownloadsFromIt()
    {
        using TempFolder temp = new TempFolder();
        string address = UpdatesTests.StartServer(Directory.CreateDirectory(Path.Combine(temp.Path, "data")).FullName);
        Directory.CreateDirectory(Path.Combine(temp.Path, "data", "catalog"));
        File.WriteAllText(Path.Combine(temp.Path, "data", "catalog", "terminal.json"), "{\"ProductId\":\"9N0DX20HK701\",\"Name\":\"Windows Terminal\",\"Description\":\"A terminal\",\"DownloadUrl\":\"downloads/terminal.msix\",\"Applicability\":{\"Category\":\"Popular\"}}");
        File.WriteAllText(Path.Combine(temp.Path, "data", "catalog", "calculator.json"), "{\"ProductId\":\"9WZDNCRFHVN5\",\"Name\":\"Windows Calculator\",\"DownloadUrl\":\"downloads/calculator.msix\",\"Applicability\":{\"Category\":\"Default\"}}");
        File.WriteAllText(temp.Point(() => ConfigData.FilePath, file => ConfigData.FilePath = file, "config.json"), "{\"api_endpoint\": \"" + address + "\"}");

        IPackageCatalog catalog = new StorePackageService();
        AppPackageScanResult found = await catalog.GetPackageInfoAsync("TERMINAL", null, CancellationToken.None);
        Assert.Null(found.Message);
        AppXPackage terminal = Assert.Single(found.Packages);
        Assert.Equal(address + "downloads/terminal.msix", terminal.DownloadUrl);
        Assert.Equal(2, (await catalog.GetPackageInfoAsync(null, null, CancellationToken.None)).Packages.Count);

        // A package that the server does not have fails its download.
        IPackageInstaller installer = new PackageInstaller();
        installer.Start();
        Assert.Contains("404", (await installer.InstallAsync(terminal, null, CancellationToken.None)).Message);

        File.Delete(ConfigData.FilePath);
        AppPackageScanResult offline = await catalog.GetPackageInfoAsync("terminal", null, CancellationToken.None);
        Assert.False(offline.HasResults);
        Assert.StartsWith("No server address is set", offline.Message);
    }
}
