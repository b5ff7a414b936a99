/*
 * Loads news cards for display. The parameterless constructor builds a client for the configured
 * endpoint and a cache path beside the settings file, then starts LoadNews. LoadNews fills News
 * only while it is empty, taking the server list and falling back to the cache file when the fetch
 * returns null. A successful fetch rewrites the cache and clears Error, and a failed fetch sets
 * Error. A missing or unreadable cache adds to Error.
 */
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.IO;
using System.Net.Http;
using System.Threading;
using System.Threading.Tasks;
using System.Windows;
using Newtonsoft.Json;

internal sealed partial class NewsViewModel : NotifyingModel
{
    public ObservableCollection<NoteCardViewModel> news = [];
    private string error;
    /// <summary>
    /// Static, so every instance shares one lock and only one load runs at a time across them; a
    /// second call on the same instance waits, then finds News filled and adds nothing.
    /// </summary>
    private static readonly SemaphoreSlim loadLock = new SemaphoreSlim(1, 1);
    private readonly IRemoteClient2 client;
    private readonly string cachePath;
    public ObservableCollection<NoteCardViewModel> News { get => news; set => news = value; }
    public string _Error { get => Error; set => Error = value; }
    public string Error
    {
        get => error;
        set
        {
            error = value;
            RaiseErrorChanged();
        }
    }

    /// <summary>
    /// The news of the program's server, kept in news.json beside the settings file.
    /// </summary>
    public NewsViewModel() : this(new UpdateChecker(() => ConfigData.Load().ApiEndpoint), Path.Combine(Path.GetDirectoryName(ConfigData.FilePath), "news.json"))
    {
        LoadNews();
    }

    internal NewsViewModel(IRemoteClient2 client, string cachePath)
    {
        this.client = client;
        this.cachePath = cachePath;
    }

    private void RaiseErrorChanged() => OnPropertyChanged(nameof(Error));

    /// <summary>
    /// async void, so the constructor returns before the load finishes, and the cards appear later.
    /// </summary>
    private async void LoadNews()
    {
        await loadLock.WaitAsync();
        try
        {
            if (News.Count <= 0)
            {
                // The cache is used only when FetchNewsAsync returns null, which it does only
                // after a caught failure; an empty server list is kept and shows no cards.
                foreach (SourceItem item in await FetchNewsAsync() ?? await LoadFromCacheAsync())
                {
                    News.Add(new NoteCardViewModel(item));
                }
            }
        }
        finally
        {
            loadLock.Release();
        }
    }

    /// <summary>
    /// Reads the news cards from the server and keeps them in the cache file; null, with Error
    /// saying why, when the server can't be read.
    /// </summary>
    internal async Task<List<SourceItem>> FetchNewsAsync()
    {
        try
        {
            // A null body becomes an empty list, so the cache file is written as [] and never as
            // null.
            List<SourceItem> items = await client.GetAsync<List<SourceItem>>("news", CancellationToken.None) ?? [];
            // Creates the cache folder first so that the write also works when the folder does not
            // exist yet.
            Directory.CreateDirectory(Path.GetDirectoryName(cachePath));
            await File.WriteAllTextAsync(cachePath, JsonConvert.SerializeObject(items, SerializedNameContractResolver.Settings));
            Error = null;
            return items;
        }
        catch (Exception ex) when (ex is InvalidOperationException || ex is HttpRequestException || ex is OperationCanceledException || ex is JsonException || ex is IOException || ex is UnauthorizedAccessException)
        {
            Error = "The news could not be fetched: " + ex.Message;
            return null;
        }
    }

    /// <summary>
    /// The news cards kept by the last fetch; none, with Error saying so, when there is no cache.
    /// </summary>
    internal async Task<List<SourceItem>> LoadFromCacheAsync()
    {
        try
        {
            return JsonConvert.DeserializeObject<List<SourceItem>>(await File.ReadAllTextAsync(cachePath), SerializedNameContractResolver.Settings) ?? [];
        }
        catch (Exception ex) when (ex is IOException || ex is JsonException || ex is UnauthorizedAccessException)
        {
            // Appends to any fetch message; Trim drops the leading space when Error was null, so
            // the text then starts with No.
            Error = (Error + " No news was kept from before.").Trim();
            return [];
        }
    }
}
internal sealed class StyledCommandItem : NotifyingModel
{
    private readonly PageButton button = (PageButton)Application.Current.FindResource("BasicButton");

    public Style Style { get; }
    public string Content { get; }
    public DelegateCommand Command { get; }
}
