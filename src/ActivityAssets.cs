/// <summary>
/// Groups the large and small image settings of an activity, each as an image key, hover text and
/// link. Six of its properties carry SerializedName keys. The resolved URL and has-image properties
/// are tagged IgnoreOnSend and have private setters, so code outside the class can read them but
/// not assign them.
/// </summary>
[System.Serializable]
public sealed class ActivityAssets {
    private string largeImage;
    private string largeText;
    private string largeUrl;
    private string resolvedLargeImageUrl;
    private bool hasLargeImage;
    private string smallImage;
    private string smallText;
    private string smallUrl;
    private string resolvedSmallImageUrl;
    private bool hasSmallImage;

    [SerializedName("large_image", MemberSerialization = AccessLevel.Ignore)]
    public string LargeImage { get { return largeImage; } set { largeImage = value; } }

    [SerializedName("large_text", MemberSerialization = AccessLevel.Ignore)]
    public string LargeText { get { return largeText; } set { largeText = value; } }

    [SerializedName("large_url", MemberSerialization = AccessLevel.Ignore)]
    public string LargeUrl { get { return largeUrl; } set { largeUrl = value; } }

    /// <summary>
    /// ResolvedLargeImageUrl has no SerializedName key and is not linked to LargeImage, so
    /// assigning LargeImage leaves it and HasLargeImage unchanged.
    /// </summary>
    [IgnoreOnSend]
    public string ResolvedLargeImageUrl { get { return resolvedLargeImageUrl; } private set { resolvedLargeImageUrl = value; } }

    [IgnoreOnSend]
    public bool HasLargeImage { get { return hasLargeImage; } private set { hasLargeImage = value; } }

    [SerializedName("small_image", MemberSerialization = AccessLevel.Ignore)]
    public string SmallImage { get { return smallImage; } set { smallImage = value; } }

    [SerializedName("small_text", MemberSerialization = AccessLevel.Ignore)]
    public string SmallText { get { return smallText; } set { smallText = value; } }

    [SerializedName("small_url", MemberSerialization = AccessLevel.Ignore)]
    public string SmallUrl { get { return smallUrl; } set { smallUrl = value; } }

    /// <summary>
    /// As with the large pair, setting SmallImage does not update ResolvedSmallImageUrl or
    /// HasSmallImage.
    /// </summary>
    [IgnoreOnSend]
    public string ResolvedSmallImageUrl { get { return resolvedSmallImageUrl; } private set { resolvedSmallImageUrl = value; } }

    [IgnoreOnSend]
    public bool HasSmallImage { get { return hasSmallImage; } private set { hasSmallImage = value; } }
}
