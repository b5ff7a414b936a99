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

	private bool isAdded;

	public ProcessEntry(string processPath, string exeName, string name, string foundIn, ProcessKind processType, Action<ProcessEntry> addAction)
	{
		ProcessPath = processPath;
		ExeName = exeName;
		Name = name;
		FoundIn = foundIn;
		this.processType = processType;
		processTypeDisplay = Describe(processType);
		this.addAction = addAction;
		addCommand = new DelegateCommand(_ => this.addAction(this), _ => !IsAdded);
	}

	public string ProcessPath { get; set; }

	public string ExeName { get; set; }

	public string Name { get; set; }

	public string FoundIn { get; set; }

	public ProcessKind ProcessType => processType;

	public string ProcessTypeDisplay => processTypeDisplay;

	public BitmapSource Icon { get; set; }

	public bool IsAdded
	{
		get => isAdded;
		set => Set(ref isAdded, value);
	}

	public DelegateCommand AddCommand => addCommand;

	internal static string Describe(ProcessKind kind) => kind switch
	{
		ProcessKind.Registered => "UWP App",
		ProcessKind.System => "System Process",
		_ => "Standard App"
	};
}
