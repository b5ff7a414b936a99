using System;
using System.IO;
using System.Net;
using System.Net.Sockets;
using System.Security.Cryptography;
using System.Text;
using System.Threading;
using System.Threading.Tasks;
using IxvoZa.Modules.AppFeatures.Modules.StoreX.Domain.Models;
using Xunit;

[Collection("config.json")]
public class AppInstallTests
{
    static readonly byte[] PackageBytes = Encoding.UTF8.GetBytes("package bytes");

    /// <summary>
    /// A server at a free local port answering the catalog and one download, as the stand-in
    /// serves its data folder; the program's config.json points at it while the action runs.
    /// </summary>
    static async Task WithServer(Func<string, Task> action)
    {
        TcpListener probe = new TcpListener(IPAddress.Loopback, 0);
        probe.Start();
        string address = "http://127.0.0.1:" + ((IPEndPoint)probe.LocalEndpoint).Port + "/";
        probe.Stop();
        string catalog = "[{\"ProductId\":\"9N0DX20HK701\",\"Name\":\"Windows Terminal\",\"Description\":\"A terminal\",\"DownloadUrl\":\"downloads/terminal.msix\",\"Applicability\":{\"Category\":\"Popular\"}},"
            + "{\"ProductId\":\"9WZDNCRFHVN5\",\"Name\":\"Windows Calculator\",\"DownloadUrl\":\"downloads/calculator.msix\",\"Applicability\":{\"Category\":\"Default\"}}]";
        using HttpListener listener = new HttpListener();
        listener.Prefixes.Add(address);
        listener.Start();
        _ = Task.Run(async () =>
        {
            while (listener.IsListening)
            {
                HttpListenerContext context = await listener.GetContextAsync();
                string path = context.Request.Url.AbsolutePath;
                byte[] body = path == "/catalog" ? Encoding.UTF8.GetBytes(catalog) : path == "/downloads/terminal.msix" ? PackageBytes : Array.Empty<byte>();
                context.Response.StatusCode = body.Length == 0 ? 404 : 200;
                context.Response.OutputStream.Write(body);
                context.Response.Close();
            }
        });
        string saved = File.Exists(ConfigData.FilePath) ? File.ReadAllText(ConfigData.FilePath) : null;
        try
        {
            Directory.CreateDirectory(Path.GetDirectoryName(ConfigData.FilePath));
            File.WriteAllText(ConfigData.FilePath, "{\"api_endpoint\": \"" + address + "\"}");
            await action(address);
        }
        finally
        {
            if (saved == null)
                File.Delete(ConfigData.FilePath);
            else
                File.WriteAllText(ConfigData.FilePath, saved);
        }
    }

    [Fact]
    public Task AppInstall_SearchesTheServersCatalogAndChecksTheDownloadBeforeInstalling() => WithServer(async address =>
    {
        IPackageCatalog catalog = new StorePackageService();
        AppPackageScanResult found = await catalog.GetPackageInfoAsync("TERMINAL", null, CancellationToken.None);
        Assert.Null(found.Message);
        AppXPackage terminal = Assert.Single(found.Packages);
        Assert.Equal(address + "downloads/terminal.msix", terminal.DownloadUrl);
        Assert.Equal(2, (await catalog.GetPackageInfoAsync(null, null, CancellationToken.None)).Packages.Count);

        IPackageInstaller installer = new PackageInstaller();
        installer.Start();
        terminal.ExpectedDigest = Convert.ToHexString(SHA256.HashData(Encoding.UTF8.GetBytes("other bytes")));
        Assert.Equal("The download does not match its digest.", (await installer.InstallAsync(terminal, null, CancellationToken.None)).Message);
        // The right digest passes on to Add-AppxPackage (which this package fails, or which isn't there off Windows).
        terminal.ExpectedDigest = Convert.ToHexString(SHA256.HashData(PackageBytes)).ToLowerInvariant();
        string message = (await installer.InstallAsync(terminal, null, CancellationToken.None)).Message;
        Assert.NotEqual("The download does not match its digest.", message);
        Assert.NotNull(message);
        // A package the server does not have fails its download.
        AppXPackage calculator = (await catalog.GetPackageInfoAsync("calculator", null, CancellationToken.None)).Packages[0];
        Assert.Contains("404", (await installer.InstallAsync(calculator, null, CancellationToken.None)).Message);

        File.Delete(ConfigData.FilePath);
        AppPackageScanResult offline = await catalog.GetPackageInfoAsync("terminal", null, CancellationToken.None);
        Assert.False(offline.HasResults);
        Assert.StartsWith("No server address is set", offline.Message);
    });
}
