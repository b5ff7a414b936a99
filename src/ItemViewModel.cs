/*
 * One saved profile row in the import list: name, creation date, status text and styling,
 * thumbnail, and commands to rename, delete, choose, open its location or upload.
 */
using System;
using System.IO;
using System.Windows.Media;

internal sealed class ItemViewModel : NotifyingModel
{
	private ProfileImportViewModel owner;

	/// <summary>
	/// Public fields, so changes to them raise no change notification.
	/// </summary>
	public ScheduleSettings ItemModel;

	public byte[] Thumbnail;

	private string statusText;

	private string name;

	public ItemViewModel(ProfileImportViewModel owner, ScheduleSettings model)
	{
		this.owner = owner;
		ItemModel = model;
		name = Path.GetFileNameWithoutExtension(model.FilePath);
		DateCreated = model.State.CapturedAtUtc.ToLocalTime().ToString("g");
		Rename = new DelegateCommand(_ => Report(() =>
		{
			ItemModel.FilePath = CloudState.Rename(ItemModel.FilePath, Name);
			Name = Path.GetFileNameWithoutExtension(ItemModel.FilePath);
			return "Renamed";
		}));
		Delete = new DelegateCommand(_ => Report(() =>
		{
			File.Delete(ItemModel.FilePath);
			owner.LocalProfiles.Remove(this);
			if (owner.ChoosenForImport == this)
			{
				owner.ChoosenForImport = null;
			}
			return "Deleted";
		}));
		Choose = new DelegateCommand(_ => owner.ChoosenForImport = this);
		OpenLocation = new DelegateCommand(_ => System.Diagnostics.Process.Start("explorer.exe", "/select,\"" + ItemModel.FilePath + "\""));
		UploadToCloud = new DelegateCommand(async _ =>
		{
			StatusText = "Uploading…";
			try
			{
				StatusText = "On the server, key " + await owner.Service.UploadAsync(Name, ItemModel.State);
			}
			catch (Exception ex)
			{
				StatusText = ex.Message;
			}
		});
	}

	private void Report(Func<string> work)
	{
		try
		{
			StatusText = work();
		}
		catch (Exception ex) when (ex is ArgumentException || ex is IOException || ex is UnauthorizedAccessException)
		{
			StatusText = ex.Message;
		}
	}

	public string StatusText { get => statusText; set => Set(ref statusText, value); }

	public SolidColorBrush StatusColor { get; set; }

	public double StatusOpacity { get; set; }

	public string Name { get => name; set => Set(ref name, value); }

	public string DateCreated { get; }

	public DelegateCommand Rename { get; }

	public DelegateCommand Delete { get; }

	public DelegateCommand Choose { get; }

	public DelegateCommand OpenLocation { get; }

	public DelegateCommand UploadToCloud { get; }
}
