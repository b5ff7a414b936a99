/*
 * Bindable entry for a process found on the system: its path, exe name, icon, where it was found,
 * an added flag and an add command.
 */
using System;
using System.Windows.Media.Imaging;

internal sealed class ProcessEntry2 : ObservableModel
{
	private readonly Action<ProcessEntry2> _onAdd;

	public string ProcessPath { get; set; }

	public string ExeName { get; set; }

	public string Name { get; set; }

	public string FoundIn { get; set; }

	/// <summary>
	/// Has no setter, so only a constructor can assign it.
	/// </summary>
	public TargetKind ProcessType { get; }

	public BitmapSource Icon { get; set; }

	public bool IsAdded { get; set; }

	public RelayCommand AddCommand { get; }
}
