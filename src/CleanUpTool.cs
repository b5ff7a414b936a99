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

	public Visibility ProDetailsVisibility => default(Visibility);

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

	public Visibility WarningVisibility => default(Visibility);

	public override bool IsPRO => false;

	public string HeaderKey => null;

	public string Header => null;

	public MaterialIconKind Icon { get; set; }
}
