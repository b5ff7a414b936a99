/// <summary>
/// Observable model of one content block: a fixed Kind plus settable content and expanded and
/// active flags.
/// </summary>
internal sealed class ContentItem : ObservableModel
{
    public string Kind { get; }

    public string Content { get; set; }

    public bool IsExpanded { get; set; }

    public bool IsActive { get; set; }
}
