/*
 * Holds one process row for the tuning list: its path, executable and display names, where it was
 * found, its kind and icon, and an added flag, plus an add command and an add callback typed to
 * take a ProcessEntry.
 */
using System;
using System.Runtime.CompilerServices;
using System.Windows;
using System.Windows.Media.Imaging;

internal sealed class ProcessEntry : NotifyingModel
{
	private readonly Action<ProcessEntry> addAction;

	private string processTypeDisplay;

	private readonly ProcessKind processType;

	private readonly DelegateCommand addCommand;

	public string ProcessPath { get; set; }

	public string ExeName { get; set; }

	public string Name { get; set; }

	public string FoundIn { get; set; }

	public ProcessKind ProcessType => processType;

	public string ProcessTypeDisplay => processTypeDisplay;

	public BitmapSource Icon { get; set; }

	public bool IsAdded { get; set; }

	public DelegateCommand AddCommand => addCommand;
}
