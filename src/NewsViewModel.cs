using System.Collections.ObjectModel;
using System.Threading;
using System.Windows;

internal sealed partial class NewsViewModel : NotifyingModel
{
    public ObservableCollection<NotificationItem> news = [];
    private string error;
    private SemaphoreSlim loadLock = new SemaphoreSlim(1, 1);
    public ObservableCollection<NotificationItem> News { get => news; set => news = value; }
    public string _Error { get; set; }
    public string Error
    {
        get => error;
        set
        {
            error = value;
            xu();
        }
    }
    private async void LoadNews()
    {
        try
        {
            await loadLock.WaitAsync();
            if (News.Count <= 0)
            {
                await FetchNewsAsync();
                await LoadFromCacheAsync();
            }
        }
        catch
        {
        }
        finally
        {
            loadLock.Release();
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
