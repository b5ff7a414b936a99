/*
 * One saved profile row in the import list: name, creation date, status text and styling,
 * thumbnail, and commands to rename, delete, choose, open its location or upload.
 */
using System.Windows.Media;

internal sealed class ItemViewModel : NotifyingModel
{
	private ProfileImportViewModel owner;

	/// <summary>
	/// Public fields, so changes to them raise no change notification.
	/// </summary>
	public ScheduleSettings ItemModel;

	public byte[] Thumbnail;

	public string StatusText { get; set; }

	public SolidColorBrush StatusColor { get; set; }

	public double StatusOpacity { get; set; }

	public string Name { get; set; }

	public string DateCreated { get; }

	public DelegateCommand Rename { get; }

	public DelegateCommand Delete { get; }

	public DelegateCommand Choose { get; }

	public DelegateCommand OpenLocation { get; }

	public DelegateCommand UploadToCloud { get; }
}
