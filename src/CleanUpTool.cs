using Material.Icons;
using Microsoft.WindowsAPICodePack.Shell;
using System.Collections.ObjectModel;
using System.Diagnostics;
using System.IO;
using System.Management.Automation;
using System.Runtime.CompilerServices;
using System.Threading;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Media;

internal sealed class CleanUpTool : ToolItemBase
{
	internal sealed class PathDetail
	{
		private readonly string path;

		private readonly long sizeBytes;

		private readonly string sizeText;

		private readonly bool exists;

		public string Path => this.path;

		public string SizeText => this.sizeText;

		public bool Exists => this.exists;
	}

	private readonly SemaphoreSlim scanLock = new SemaphoreSlim(1, 1);

	private CleanupRuleDefinition rule;

	private double totalSize;

	private readonly ObservableCollection<PathDetail> pathDetails = new ObservableCollection<PathDetail>();

	private MaterialIconKind iconKind;

	public ObservableCollection<PathDetail> PathDetails => this.pathDetails;

	public string CleanUpPatternText => null;

	public string CleanUpScopeText => null;

	public string CleanUpActionText => null;

	public string CleanUpAgeText => null;

	public string CleanUpRiskText => null;

	public SolidColorBrush CleanUpRiskColor => null;

	public string CleanUpRequirementsText => null;

	public Visibility ProDetailsVisibility => this.IsPro ? Visibility.Visible : Visibility.Collapsed;

	public RelayCommand OpenLocationCommand { get; }

	public override string Name { get; set; }

	public override string Description
	{
		[DebuggerHidden]
		get
		{
			return null;
		}
	}

	public string WarningText => null;

	public Visibility WarningVisibility => string.IsNullOrEmpty(this.WarningText) ? Visibility.Collapsed : Visibility.Visible;

	public override bool IsPro => false;

	public string HeaderKey => null;

	public string Header => null;

	public MaterialIconKind Icon { get; set; }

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
		return (this.rule.MinimumWindowsBuild == 0 || build >= this.rule.MinimumWindowsBuild)
			&& (this.rule.MaximumWindowsBuild == 0 || build <= this.rule.MaximumWindowsBuild);
	}

	/// <summary>
	/// The files the rule would remove.
	/// </summary>
	protected override object GetPayload() => System.Linq.Enumerable.ToList(this.FindFiles());

	protected override async System.Threading.Tasks.Task RunAsync()
	{
		await this.scanLock.WaitAsync();
		try
		{
			await System.Threading.Tasks.Task.Run(() =>
			{
				foreach (string file in System.Linq.Enumerable.ToList(this.FindFiles()))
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
						foreach (string directory in System.Linq.Enumerable.Reverse(System.Linq.Enumerable.ToList(Directory.EnumerateDirectories(root, "*", SearchOption.AllDirectories))))
						{
							if (!Directory.EnumerateFileSystemEntries(directory).GetEnumerator().MoveNext())
							{
								Directory.Delete(directory);
							}
						}
					}
				}
			});
			this.totalSize = 0;
		}
		finally
		{
			this.scanLock.Release();
		}
	}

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

	/// <summary>
	/// Files under the rule's paths that match its search pattern, are at least MinAgeDays old and
	/// match none of its exclude patterns.
	/// </summary>
	private System.Collections.Generic.IEnumerable<string> FindFiles()
	{
		System.DateTime cutoff = System.DateTime.Now.AddDays(-this.rule.MinAgeDays);
		SearchOption option = this.rule.IncludeInsideFolders ? SearchOption.AllDirectories : SearchOption.TopDirectoryOnly;
		foreach (string root in this.Roots())
		{
			foreach (string file in Directory.EnumerateFiles(root, string.IsNullOrEmpty(this.rule.SearchPattern) ? "*" : this.rule.SearchPattern, option))
			{
				string name = Path.GetFileName(file);
				bool excluded = this.rule.ExcludePatterns != null && System.Linq.Enumerable.Any(this.rule.ExcludePatterns, pattern => System.IO.Enumeration.FileSystemName.MatchesSimpleExpression(pattern, name));
				if (!excluded && File.GetLastWriteTime(file) <= cutoff)
				{
					yield return file;
				}
			}
		}
	}
}
