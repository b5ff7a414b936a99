using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Net;
using System.Net.Http;
using System.Net.Sockets;
using System.Reflection;
using System.Security.Cryptography;
using System.Threading;
using System.Threading.Tasks;
using IxvoZa.Modules.AppFeatures.Modules.StoreX.Domain.Models;
using Material.Icons;
using Xunit;

public class UpdatesTests
{
    /// <summary>
    /// Starts the stand-in server (stubs/ProgramServer) over the data folder on a free port and
    /// answers its address.
    /// </summary>
    internal static string StartServer(string data)
    {
        TcpListener probe = new TcpListener(IPAddress.Loopback, 0);
        probe.Start();
        string address = $"http://127.0.0.1:{((IPEndPoint)probe.LocalEndpoint).Port}/";
        probe.Stop();
        MethodInfo main = Assembly.Load("ProgramServer").EntryPoint;
        new Thread(() => main.Invoke(null, new object[] { new[] { address, data } })) { IsBackground = true }.Start();
        using HttpClient client = new HttpClient();
        for (int i = 0; i < 100; i++)
        {
            try
            {
                client.GetAsync(address).Wait();
                break;
            }
            catch (AggregateException)
            {
                Thread.Sleep(50);
            }
        }
        return address;
    }

    [Fact]
    public void RuntimeCheck_NeedsTheUpdateUntilTheLatestOfItsBandIsInstalled()
    {
        PackageItem runtime = new PackageItem(new RuntimePackageInfo { ArchitectureId = "x64", Version = "10.0.2" }, null);
        List<string> raised = new List<string>();
        runtime.PropertyChanged += (_, e) => raised.Add(e.PropertyName);

        Assert.True(runtime.NeedsUpdate);
        Assert.Equal("Not installed", runtime.InstalledVersionText);

        runtime.InstalledVersion = new Version(10, 0, 1);
        Assert.True(runtime.NeedsUpdate);

        runtime.InstalledVersion = new Version(10, 0, 2);
        Assert.False(runtime.NeedsUpdate);
        Assert.Equal("Up to date", runtime.StatusText);
        Assert.Contains(nameof(PackageItem.NeedsUpdate), raised);
        Assert.Contains(nameof(PackageItem.StatusText), raised);
    }

    [Fact]
    public void Issues_TheCountFollowsTheListAsAnIssueIsHidden()
    {
        IssuesViewModel issues = new IssuesViewModel();
        List<string> raised = new List<string>();
        issues.PropertyChanged += (_, e) => raised.Add(e.PropertyName);
        IssueItem gameMode = new IssueItem("Game Mode", "Game Mode is off.", MaterialIconKind.AlertCircleOutline);
        IssueItem failedCheck = new IssueItem("Power plan", "The check failed.", MaterialIconKind.AlertCircleOutline);

        issues.Issues.Add(gameMode);
        issues.Issues.Add(failedCheck);
        Assert.Equal(2, issues.IssueCount);
        Assert.Contains(nameof(IssuesViewModel.IssueCount), raised);

        issues.HideCommand.Execute(gameMode);
        Assert.Equal(new[] { failedCheck }, issues.Issues);
        Assert.Equal(1, issues.IssueCount);
    }

    [Fact]
    public async Task News_FetchKeepsTheCacheWhichServesWhenOffline()
    {
        using TempFolder temp = new TempFolder();
        string data = temp.Path;
        string address = StartServer(data);
        Directory.CreateDirectory(Path.Combine(data, "news"));
        File.WriteAllText(Path.Combine(data, "news", "1.json"), "{\"N\":\"Welcome\",\"Creator\":\"Program\",\"Contents\":[{\"Content\":\"Hello\"}]}");
        string cache = Path.Combine(data, "cache", "news.json");

        NewsViewModel online = new NewsViewModel(new UpdateChecker(() => address), cache);
        Assert.Equal(new[] { "Welcome" }, (await online.FetchNewsAsync()).Select(n => n.Name));
        Assert.Null(online.Error);
        Assert.True(File.Exists(cache));

        NewsViewModel offline = new NewsViewModel(new UpdateChecker(() => "http://127.0.0.1:1/"), cache);
        Assert.Null(await offline.FetchNewsAsync());
        Assert.StartsWith("The news could not be fetched", offline.Error);
        SourceItem kept = Assert.Single(await offline.LoadFromCacheAsync());
        Assert.Equal("Hello", kept.Contents.Single().Content);

        NewsViewModel unset = new NewsViewModel(new UpdateChecker(() => null), Path.Combine(data, "none.json"));
        Assert.Null(await unset.FetchNewsAsync());
        Assert.Empty(await unset.LoadFromCacheAsync());
        Assert.Contains("No server address is set", unset._Error);
        Assert.EndsWith("No news was kept from before.", unset.Error);
    }

    [Fact]
    public async Task PackageInstaller_DownloadsUnderItsExtensionAndChecksTheDigest()
    {
        using TempFolder temp = new TempFolder();
        string data = temp.Path;
        string address = StartServer(data);
        byte[] content = { 1, 2, 3, 4 };
        Directory.CreateDirectory(Path.Combine(data, "files"));
        File.WriteAllBytes(Path.Combine(data, "files", "tool.msix"), content);
        AppXPackage package = new AppXPackage { PackageIdentityName = "Tool" + Guid.NewGuid().ToString("N"), Version = "1.0.0.0", Architecture = "x64", FileExtension = ".msix", DownloadUrl = address + "files/tool.msix", ExpectedDigest = "00" };
        PackageInstaller installer = new PackageInstaller();

        Assert.Equal("The installer is not started.", (await installer.InstallAsync(package, null, CancellationToken.None)).Message);

        installer.Start();
        Assert.Equal("The download does not match its digest.", (await installer.InstallAsync(package, null, CancellationToken.None)).Message);
        Assert.Equal(content, File.ReadAllBytes(Path.Combine(Path.GetTempPath(), package.FullName + ".msix")));

        package.ExpectedDigest = Convert.ToHexString(SHA256.HashData(content)).ToLowerInvariant();
        // Past the digest, Add-AppxPackage is run through powershell.exe, which Linux doesn't have.
        Assert.StartsWith("An error occurred trying to start process 'powershell.exe'", (await installer.InstallAsync(package, null, CancellationToken.None)).Message);
        File.Delete(Path.Combine(Path.GetTempPath(), package.FullName + ".msix"));
    }
}
