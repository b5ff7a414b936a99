/*
 * Estimates a CPU/GPU bottleneck for a chosen processor, graphics card and resolution, keeping
 * full catalogs beside the option lists shown, and holding the resulting percent, texts, tooltip
 * and summary for the view.
 */
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Runtime.CompilerServices;
using System.Security.Cryptography;
using System.Windows;
using App.Views;

public sealed class BottleneckViewModel : NotifyingModel
{
	/// <summary>
	/// A screen size choice whose width, height and label are fixed once created.
	/// </summary>
	public sealed class ResolutionPreset
	{
		private readonly bool isCustom;

		public int Width { get; }

		public int Height { get; }

		public string DisplayName { get; }
	}

	private readonly HardwareInfoService hardwareService;

	/// <summary>
	/// Readonly references to the full CPU and GPU catalogs, kept apart from the observable option
	/// lists the view binds to.
	/// </summary>
	private readonly List<ProcessMetrics.MetricEntry> cpuCatalog;

	private readonly List<ProcessMetrics.MetricEntry> gpuCatalog;

	private bool isUpdating;

	private int screenWidth;

	private int screenHeight;

	private readonly ObservableCollection<ProcessMetrics.MetricEntry> cpuOptions;

	private readonly ObservableCollection<ProcessMetrics.MetricEntry> gpuOptions;

	private readonly ObservableCollection<ResolutionPreset> resolutionPresets;

	private ProcessMetrics.MetricEntry selectedCpu;

	private ProcessMetrics.MetricEntry selectedGpu;

	private ResolutionPreset selectedResolution;

	/// <summary>
	/// Custom sizes are kept as entered text, so they need parsing before use as numbers.
	/// </summary>
	private string customWidth;

	private string customHeight;

	private int bottleneckPercent;

	private string bottleneckMainText;

	private string bottleneckComment;

	private string blToolTip;

	private string selectionSummary;

	private bool analyzeFinished;

	private readonly DelegateCommand resetToCurrentSetupCommand;

	public ObservableCollection<ProcessMetrics.MetricEntry> CpuOptions => cpuOptions;

	public ObservableCollection<ProcessMetrics.MetricEntry> GpuOptions => gpuOptions;

	public ObservableCollection<ResolutionPreset> ResolutionPresets => resolutionPresets;

	public ProcessMetrics.MetricEntry SelectedCpu { get; set; }

	public ProcessMetrics.MetricEntry SelectedGpu { get; set; }

	public ResolutionPreset SelectedResolution { get; set; }

	/// <summary>
	/// A negative width marks the custom entry: width -1 gives true and 1920 gives false, and with
	/// no selection the lifted comparison against null gives false.
	/// </summary>
	public bool IsCustomResolution => SelectedResolution?.Width < 0;

	public string CustomWidth { get; set; }

	public string CustomHeight { get; set; }

	public int BottleneckPercent { get; set; }

	public string BottleneckMainText { get; set; }

	public string BottleneckComment { get; set; }

	public string BLToolTip { get; set; }

	public string SelectionSummary { get; set; }

	public bool AnalyzeFinished { get; set; }

	public DelegateCommand ResetToCurrentSetupCommand => resetToCurrentSetupCommand;
}
