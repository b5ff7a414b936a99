/*
 * Presents one cleanup rule as a tool: it turns the rule's settings into display text, measures
 * what the rule would remove, and deletes it. ScanAsync expands each rule path's environment
 * variables and sums the sizes of the files FindFiles picks by search pattern, age and exclude
 * patterns into PathDetails and TotalSize. RunAsync refuses while a listed process is running.
 * Otherwise it holds scanLock while it stops any required services in "stopped" mode, deletes the
 * files and, if asked, empty folders, and starts those services again. It then rescans so the
 * shown sizes reflect what is left.
 */
using Material.Icons;
using Microsoft.WindowsAPICodePack.Shell;
using System.Collections.ObjectModel;
using System.Diagnostics;
using System.IO;
using System.Linq;
using System.Management.Automation;
using System.Runtime.CompilerServices;
using System.Threading;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Media;

internal sealed class CleanUpTool : ToolItemBase
{
	/// <summary>
	/// One row per rule path, with its size text worked out once when the row is built.
	/// </summary>
	internal sealed class PathDetail
	{
		private readonly string path;

		private readonly long sizeBytes;

		private readonly string sizeText;

		private readonly bool exists;

		public PathDetail(string path, long sizeBytes, bool exists)
		{
			this.path = path;
			this.sizeBytes = sizeBytes;
			// Bytes over 1048576 give megabytes to one decimal, e.g. 5,242,880 bytes gives "5.0
			// MB"; a missing path reads "not found" whatever size is passed.
			this.sizeText = exists ? (sizeBytes / 1048576.0).ToString("0.0") + " MB" : "not found";
			this.exists = exists;
		}

		public string Path => this.path;

		public long SizeBytes => this.sizeBytes;

		public string SizeText => this.sizeText;

		public bool Exists => this.exists;
	}

	/// <summary>
	/// One-slot semaphore that RunAsync holds while services are stopped and files deleted, so two
	/// runs of this tool do not overlap.
	/// </summary>
	private readonly SemaphoreSlim scanLock = new SemaphoreSlim(1, 1);

	private CleanupRuleDefinition rule;

	/// <summary>
	/// Megabytes, not bytes; set only by ScanAsync, so it stays 0 until the first scan.
	/// </summary>
	private double totalSize;

	private readonly ObservableCollection<PathDetail> pathDetails = new ObservableCollection<PathDetail>();

	private MaterialIconKind iconKind;

	public ObservableCollection<PathDetail> PathDetails => this.pathDetails;

	public CleanUpTool(CleanupRuleDefinition rule)
	{
		this.rule = rule;
		this.Name = rule.Name;
		// IconPath is read as a MaterialIconKind name; if it is null or not a name, TryParse
		// leaves iconKind at the enum's default.
		System.Enum.TryParse(rule.IconPath, out this.iconKind);
		// The parameter must be a PathDetail whose path exists; the path is quoted so Explorer
		// gets it whole even with spaces.
		this.OpenLocationCommand = new RelayCommand(detail =>
		{
			if (detail is PathDetail { Exists: true } pathDetail)
			{
				Process.Start(new ProcessStartInfo("explorer.exe", "\"" + pathDetail.Path + "\"") { UseShellExecute = true });
			}
		});
	}

	/// <summary>
	/// The rule's paths, sizes of what it would remove in MB.
	/// </summary>
	public double TotalSize => this.totalSize;

	/// <summary>
	/// Shows "*" for a null or empty pattern, the same default FindFiles searches with.
	/// </summary>
	public string CleanUpPatternText => string.IsNullOrEmpty(this.rule.SearchPattern) ? "*" : this.rule.SearchPattern;

	/// <summary>
	/// Paths are shown as the rule writes them, before environment variables are expanded.
	/// </summary>
	public string CleanUpScopeText => string.Join("; ", this.rule.Paths ?? new System.Collections.Generic.List<string>()) + (this.rule.IncludeInsideFolders ? " and their subfolders" : "");

	public string CleanUpActionText => (this.rule.Operation ?? "delete") + (this.rule.DeleteEmptyDirectories ? ", then remove empty folders" : "");

	public string CleanUpAgeText => this.rule.MinAgeDays > 0 ? "older than " + this.rule.MinAgeDays + " days" : "any age";

	public string CleanUpRiskText => this.rule.RiskLevel;

	/// <summary>
	/// Matching is case-sensitive; any other level, null included, shows green.
	/// </summary>
	public SolidColorBrush CleanUpRiskColor => this.rule.RiskLevel switch
	{
		"high" => Brushes.IndianRed,
		"medium" => Brushes.DarkOrange,
		_ => Brushes.SeaGreen
	};

	/// <summary>
	/// A part is null when its list is null or empty (null?.Count &gt; 0 is false) and is then
	/// dropped, e.g. "closed: a, b; services (stopped): x", or an empty string when neither list
	/// has entries.
	/// </summary>
	public string CleanUpRequirementsText => string.Join("; ", new[]
	{
		this.rule.RequiredProcessesClosed?.Count > 0 ? "closed: " + string.Join(", ", this.rule.RequiredProcessesClosed) : null,
		this.rule.RequiredServices?.Count > 0 ? "services (" + this.rule.ServiceMode + "): " + string.Join(", ", this.rule.RequiredServices) : null
	}.Where(text => text != null));

	public Visibility ProDetailsVisibility => this.IsPro ? Visibility.Visible : Visibility.Collapsed;

	public RelayCommand OpenLocationCommand { get; }

	public override string Name { get; set; }

	public override string Description
	{
		[DebuggerHidden]
		get
		{
			return this.rule.Description;
		}
	}

	public string WarningText => this.rule.Warning;

	public Visibility WarningVisibility => string.IsNullOrEmpty(this.WarningText) ? Visibility.Collapsed : Visibility.Visible;

	public override bool IsPro => this.rule.IsPro;

	public string HeaderKey => this.rule.Header;

	/// <summary>
	/// Falls back to RuleType when the rule has no header; HeaderKey gives the raw header, which
	/// may be null.
	/// </summary>
	public string Header => this.rule.Header ?? this.rule.RuleType;

	/// <summary>
	/// Null or empty risk counts as low, in line with the green colour above.
	/// </summary>
	public bool IsLowRisk => string.IsNullOrEmpty(this.rule.RiskLevel) || this.rule.RiskLevel == "low";

	public MaterialIconKind Icon { get => this.iconKind; set => this.SetProperty(ref this.iconKind, value); }

	/// <summary>
	/// The rule applies on the Windows builds it names; 0 leaves a bound open.
	/// </summary>
	protected override bool IsApplicable()
	{
		if (this.rule == null)
		{
			return false;
		}
		int build = System.Environment.OSVersion.Version.Build;
		// E.g. minimum 22000 and maximum 0: build 22621 applies, build 19045 does not.
		return (this.rule.MinimumWindowsBuild == 0 || build >= this.rule.MinimumWindowsBuild)
			&& (this.rule.MaximumWindowsBuild == 0 || build <= this.rule.MaximumWindowsBuild);
	}

	/// <summary>
	/// The files the rule would remove.
	/// </summary>
	protected override object GetPayload() => this.FindFiles().ToList();

	protected override async System.Threading.Tasks.Task RunAsync()
	{
		// Names are compared without their extension, so "app.exe" finds a process named "app";
		// the check runs before the lock, so a throw here changes nothing.
		string[] running = (this.rule.RequiredProcessesClosed ?? new System.Collections.Generic.List<string>())
			.Where(name => Process.GetProcessesByName(Path.GetFileNameWithoutExtension(name)).Length > 0).ToArray();
		if (running.Length > 0)
		{
			throw new System.InvalidOperationException("Close " + string.Join(", ", running) + " first.");
		}
		await this.scanLock.WaitAsync();
		try
		{
			// Service waits and file deletion block, so they run on a pool thread.
			await System.Threading.Tasks.Task.Run(() =>
			{
				System.Collections.Generic.List<System.ServiceProcess.ServiceController> stopped = this.StopRequiredServices();
				try
				{
					this.DeleteFiles();
				}
				finally
				{
					// Runs even when deletion throws; only services this call stopped are started
					// again.
					foreach (System.ServiceProcess.ServiceController service in stopped)
					{
						service.Start();
						service.Dispose();
					}
				}
			});
		}
		finally
		{
			this.scanLock.Release();
		}
		// The lock is released first; the rescan refreshes PathDetails and TotalSize after the
		// deletion.
		await this.ScanAsync();
	}

	private void DeleteFiles()
	{
		// The full list is taken before deleting; files that are locked or denied are skipped
		// without notice.
		foreach (string file in this.FindFiles().ToList())
		{
			try
			{
				File.Delete(file);
			}
			catch (System.Exception ex) when (ex is IOException || ex is System.UnauthorizedAccessException)
			{
			}
		}
		if (this.rule.DeleteEmptyDirectories)
		{
			foreach (string root in this.Roots())
			{
				// Always recursive, whatever IncludeInsideFolders says; reversed so children come
				// before their parents, letting a parent emptied by its children's removal go too.
				// The root itself is never in the list.
				foreach (string directory in Directory.EnumerateDirectories(root, "*", Options(true)).Reverse().ToList())
				{
					try
					{
						if (!Directory.EnumerateFileSystemEntries(directory).Any())
						{
							Directory.Delete(directory);
						}
					}
					catch (System.Exception ex) when (ex is IOException || ex is System.UnauthorizedAccessException)
					{
					}
				}
			}
		}
	}

	/// <summary>
	/// A rule whose service mode is "stopped" cleans while its services are stopped: the running
	/// ones are stopped here and started again after the clean.
	/// </summary>
	private System.Collections.Generic.List<System.ServiceProcess.ServiceController> StopRequiredServices()
	{
		System.Collections.Generic.List<System.ServiceProcess.ServiceController> stopped = new System.Collections.Generic.List<System.ServiceProcess.ServiceController>();
		// The mode is compared ignoring case; any other mode, or no service list, stops nothing.
		if (this.rule.RequiredServices == null || !string.Equals(this.rule.ServiceMode, "stopped", System.StringComparison.OrdinalIgnoreCase))
		{
			return stopped;
		}
		foreach (string name in this.rule.RequiredServices)
		{
			System.ServiceProcess.ServiceController service = new System.ServiceProcess.ServiceController(name);
			// Services already stopped are left alone and not recorded, so they are not started
			// afterwards.
			if (service.Status == System.ServiceProcess.ServiceControllerStatus.Running)
			{
				service.Stop();
				// Waits at most 30 seconds for the stop.
				service.WaitForStatus(System.ServiceProcess.ServiceControllerStatus.Stopped, System.TimeSpan.FromSeconds(30));
				stopped.Add(service);
			}
		}
		return stopped;
	}

	/// <summary>
	/// Measures what the rule would remove under each of its paths and shows it in PathDetails.
	/// </summary>
	public async System.Threading.Tasks.Task ScanAsync()
	{
		// Unlike Roots, missing paths are kept, with size 0, so they appear as "not found".
		System.Collections.Generic.List<PathDetail> details = await System.Threading.Tasks.Task.Run(() => (this.rule.Paths ?? new System.Collections.Generic.List<string>())
			.Select(path => System.Environment.ExpandEnvironmentVariables(path))
			.Select(root => new PathDetail(root, Directory.Exists(root) ? this.FindFiles(root).Sum(file => new FileInfo(file).Length) : 0, Directory.Exists(root)))
			.ToList());
		// The collection is refilled on the calling thread after the background work returns.
		this.pathDetails.Clear();
		foreach (PathDetail detail in details)
		{
			this.pathDetails.Add(detail);
		}
		// E.g. 3,145,728 bytes in total gives 3.0.
		this.totalSize = details.Sum(detail => detail.SizeBytes) / 1048576.0;
		this.OnPropertyChanged(nameof(this.TotalSize));
	}

	/// <summary>
	/// AttributesToSkip = 0 keeps hidden and system files, which the defaults skip; unreadable
	/// folders are passed over, and wildcards match the Win32 way.
	/// </summary>
	private static EnumerationOptions Options(bool recurse) => new EnumerationOptions { RecurseSubdirectories = recurse, IgnoreInaccessible = true, AttributesToSkip = 0, MatchType = MatchType.Win32 };

	/// <summary>
	/// Expands environment variables and yields only paths that exist as directories.
	/// </summary>
	private System.Collections.Generic.IEnumerable<string> Roots()
	{
		foreach (string path in this.rule.Paths ?? new System.Collections.Generic.List<string>())
		{
			string root = System.Environment.ExpandEnvironmentVariables(path);
			if (Directory.Exists(root))
			{
				yield return root;
			}
		}
	}

	private System.Collections.Generic.IEnumerable<string> FindFiles() => this.Roots().SelectMany(this.FindFiles);

	/// <summary>
	/// Files under the root that match the rule's search pattern, are at least MinAgeDays old and
	/// match none of its exclude patterns; folders that can't be read are passed over.
	/// </summary>
	private System.Collections.Generic.IEnumerable<string> FindFiles(string root)
	{
		// With MinAgeDays 7, only files last written at least 7 days ago pass; with 0 the cutoff
		// is now, so practically every file passes.
		System.DateTime cutoff = System.DateTime.Now.AddDays(-this.rule.MinAgeDays);
		foreach (string file in Directory.EnumerateFiles(root, string.IsNullOrEmpty(this.rule.SearchPattern) ? "*" : this.rule.SearchPattern, Options(this.rule.IncludeInsideFolders)))
		{
			string name = Path.GetFileName(file);
			// Exclude patterns are tested against the file name only, not its folder, and ignore
			// case.
			bool excluded = this.rule.ExcludePatterns != null && this.rule.ExcludePatterns.Any(pattern => System.IO.Enumeration.FileSystemName.MatchesSimpleExpression(pattern, name));
			if (!excluded && File.GetLastWriteTime(file) <= cutoff)
			{
				yield return file;
			}
		}
	}
}
