/*
 * Backs a runtime package status view: Packages lists versions, while HasProblem, IsBusy,
 * DownloadProgress and the status and progress texts carry the current state for binding.
 */
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Net.Http;
using System.Runtime.CompilerServices;
using System.Text.Json;
using System.Windows;

public sealed class ProgressModel : NotifyingModel
{
	private readonly Version minimumVersion;

	/// <summary>
	/// Readonly fixes only the list reference; its connection entries can still change.
	/// </summary>
	private readonly List<ConnectionSettings> connections;

	private readonly DelegateCommand updateCommand;

	/// <summary>
	/// Get-only, so the view stays bound to one collection instance; change its items rather than
	/// replacing it.
	/// </summary>
	public ObservableCollection<RuntimeVersionInfo> Packages { get; }

	public bool HasProblem { get; set; }

	public bool IsBusy { get; set; }

	public double DownloadProgress { get; set; }

	public string StatusText { get; set; }

	public string ProgressText { get; set; }

	public Visibility ProgressVisibility => Visibility.Collapsed;

	public Visibility UpdateButtonVisibility => Visibility.Collapsed;

	public string MinimumVersionText => "5.2.28";

	public DelegateCommand UpdateCommand => updateCommand;
}
