/*
 * Pairs a stored file, its thumbnail bytes and its cloud state with display fields. Only Name is
 * written through SetProperty; the status members are plain auto-properties.
 */
using System.Windows.Media;

internal sealed class CloudFileItem : ObservableModel
{
    public StoredFile storedFile;
    public byte[] thumbnailBytes;
    public CloudState cloudState;

    public string StatusText { get; set; }
    public SolidColorBrush StatusColor { get; set; }
    public double StatusOpacity { get; set; }
    private string name;

    public string Name { get => name; set => SetProperty(ref name, value); }
}
