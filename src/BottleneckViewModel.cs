/*
 * Estimates a CPU/GPU bottleneck for a chosen processor, graphics card and resolution, keeping
 * full catalogs beside the option lists shown, and holding the resulting percent, texts, tooltip
 * and summary for the view.
 */
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Linq;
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

		/// <summary>
		/// A negative width marks the custom entry, whose size the user types.
		/// </summary>
		public ResolutionPreset(int width, int height, string displayName)
		{
			isCustom = width < 0;
			Width = width;
			Height = height;
			DisplayName = displayName;
		}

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

	public BottleneckViewModel() : this(new HardwareInfoService())
	{
	}

	internal BottleneckViewModel(HardwareInfoService hardwareService)
	{
		this.hardwareService = hardwareService;
		cpuCatalog = hardwareService.Processors;
		gpuCatalog = hardwareService.GraphicsCards;
		cpuOptions = new ObservableCollection<ProcessMetrics.MetricEntry>(cpuCatalog);
		gpuOptions = new ObservableCollection<ProcessMetrics.MetricEntry>(gpuCatalog);
		resolutionPresets = new ObservableCollection<ResolutionPreset>
		{
			new ResolutionPreset(1280, 720, "1280 x 720"), new ResolutionPreset(1920, 1080, "1920 x 1080"), new ResolutionPreset(2560, 1440, "2560 x 1440"),
			new ResolutionPreset(3440, 1440, "3440 x 1440"), new ResolutionPreset(3840, 2160, "3840 x 2160"), new ResolutionPreset(-1, -1, "Custom"),
		};
		resetToCurrentSetupCommand = new DelegateCommand(_ => ResetToCurrentSetup());
		ResetToCurrentSetup();
	}

	public ProcessMetrics.MetricEntry SelectedCpu { get => selectedCpu; set => Select(ref selectedCpu, value); }

	public ProcessMetrics.MetricEntry SelectedGpu { get => selectedGpu; set => Select(ref selectedGpu, value); }

	public ResolutionPreset SelectedResolution { get => selectedResolution; set => Select(ref selectedResolution, value); }

	/// <summary>
	/// A negative width marks the custom entry: width -1 gives true and 1920 gives false, and with
	/// no selection the lifted comparison against null gives false.
	/// </summary>
	public bool IsCustomResolution => SelectedResolution?.Width < 0;

	public string CustomWidth { get => customWidth; set => Select(ref customWidth, value); }

	public string CustomHeight { get => customHeight; set => Select(ref customHeight, value); }

	public int BottleneckPercent { get => bottleneckPercent; set => Set(ref bottleneckPercent, value); }

	public string BottleneckMainText { get => bottleneckMainText; set => Set(ref bottleneckMainText, value); }

	public string BottleneckComment { get => bottleneckComment; set => Set(ref bottleneckComment, value); }

	public string BLToolTip { get => blToolTip; set => Set(ref blToolTip, value); }

	public string SelectionSummary { get => selectionSummary; set => Set(ref selectionSummary, value); }

	public bool AnalyzeFinished { get => analyzeFinished; set => Set(ref analyzeFinished, value); }

	public DelegateCommand ResetToCurrentSetupCommand => resetToCurrentSetupCommand;

	private void Select<T>(ref T field, T value, [CallerMemberName] string propertyName = null)
	{
		if (Set(ref field, value, propertyName))
		{
			OnPropertyChanged(nameof(IsCustomResolution));
			Estimate();
		}
	}

	/// <summary>
	/// Selects this machine's processor, graphics card and screen size where the catalogs know them.
	/// </summary>
	private void ResetToCurrentSetup()
	{
		(string cpu, string gpu, int width, int height) = hardwareService.ReadCurrentSetup();
		(screenWidth, screenHeight) = (width, height);
		isUpdating = true;
		SelectedCpu = HardwareInfoService.Find(cpuCatalog, cpu) ?? SelectedCpu;
		SelectedGpu = HardwareInfoService.Find(gpuCatalog, gpu) ?? SelectedGpu;
		SelectedResolution = resolutionPresets.FirstOrDefault(x => x.Width == width && x.Height == height) ?? (width > 0 ? resolutionPresets[^1] : SelectedResolution ?? resolutionPresets[1]);
		if (SelectedResolution.Width < 0)
		{
			(CustomWidth, CustomHeight) = (width.ToString(), height.ToString());
		}
		isUpdating = false;
		Estimate();
	}

	/// <summary>
	/// The graphics card's score falls with the square root of the pixels past 1920x1080; the part
	/// by which the weaker of the two scores trails the stronger is the bottleneck.
	/// </summary>
	private void Estimate()
	{
		int width = IsCustomResolution ? (int.TryParse(customWidth, out int w) ? w : 0) : SelectedResolution?.Width ?? 0;
		int height = IsCustomResolution ? (int.TryParse(customHeight, out int h) ? h : 0) : SelectedResolution?.Height ?? 0;
		AnalyzeFinished = !isUpdating && SelectedCpu != null && SelectedGpu != null && width > 0 && height > 0;
		if (!AnalyzeFinished)
		{
			return;
		}
		double cpu = SelectedCpu.Sequence;
		double gpu = SelectedGpu.Sequence * System.Math.Sqrt(1920.0 * 1080 / ((double)width * height));
		BottleneckPercent = (int)System.Math.Round(System.Math.Abs(cpu - gpu) / System.Math.Max(cpu, gpu) * 100);
		BottleneckMainText = BottleneckPercent == 0 ? "Balanced" : BottleneckPercent + "% " + (cpu < gpu ? "CPU" : "GPU") + " bottleneck";
		BottleneckComment = BottleneckPercent == 0 ? "Processor and graphics card keep pace at this resolution."
			: cpu < gpu ? "The processor holds the graphics card back at " + width + " x " + height + "."
			: "The graphics card limits the frame rate at " + width + " x " + height + "; the processor has room to spare.";
		BLToolTip = "Processor score " + cpu.ToString("0") + ", graphics score at this resolution " + gpu.ToString("0");
		SelectionSummary = SelectedCpu.Name + " + " + SelectedGpu.Name + " @ " + width + " x " + height;
	}
}
