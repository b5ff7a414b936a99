/*
 * Holds the news card collection and an error text for a view.
 */
using System.Collections.ObjectModel;
using System.Threading;

internal sealed class ViewState : ObservableModel
{
    public ObservableCollection<NoteCardViewModel> newsItems;
    private string errorText;
    private SemaphoreSlim loadLock;

    public ObservableCollection<NoteCardViewModel> News
    {
        get => this.newsItems;
        set => this.newsItems = value;
    }

    public string _Error
    {
        get => this.errorText;
        set => this.errorText = value;
    }

    /// <summary>
    /// Error and _Error both read and write errorText, so setting either one changes the value the
    /// other returns.
    /// </summary>
    public string Error
    {
        get => this._Error;
        set => this._Error = value;
    }
}
