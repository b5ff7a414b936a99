/*
 * Exposes bindable collections and settable properties for picking a CPU and a GPU from benchmark
 * samples, searching each by text, choosing a resolution preset or a custom width and height, and
 * showing a bottleneck percentage with its texts. CPU and GPU state is kept in parallel pairs of
 * fields, collections and properties. The nested types describe a resolution option and a
 * searchable hardware choice.
 */
using System.Collections.Generic;
using System.Collections.ObjectModel;

public sealed class HardwareSetupViewModel : ObservableModel
{
    private readonly App.Views.SetupAnalyzer analyzer;
    /// <summary>
    /// Samples and choices are held per kind, CPU and GPU, in private lists alongside the
    /// observable collections exposed below.
    /// </summary>
    private readonly List<BenchmarkSamples.BenchmarkSample> cpuSamples;
    private readonly List<BenchmarkSamples.BenchmarkSample> gpuSamples;
    private readonly List<HardwareChoice> cpuChoices;
    private readonly List<HardwareChoice> gpuChoices;
    private bool isUpdatingCpu;
    private bool isUpdatingGpu;
    private int cpuSearchVersion;
    private int gpuSearchVersion;

    public ObservableCollection<BenchmarkSamples.BenchmarkSample> CpuOptions { get; }
    public ObservableCollection<BenchmarkSamples.BenchmarkSample> GpuOptions { get; }
    public ObservableCollection<BenchmarkSamples.BenchmarkSample> CpuSearchResults { get; }
    public ObservableCollection<BenchmarkSamples.BenchmarkSample> GpuSearchResults { get; }
    public ObservableCollection<ResolutionPreset> ResolutionPresets { get; }
    public BenchmarkSamples.BenchmarkSample SelectedCpu { get; set; }
    public BenchmarkSamples.BenchmarkSample SelectedGpu { get; set; }
    public string CpuSearchText { get; set; }
    public string GpuSearchText { get; set; }
    public bool IsCpuSearchOpen { get; set; }
    public bool IsGpuSearchOpen { get; set; }
    public ResolutionPreset SelectedResolution { get; set; }
    public bool IsCustomResolution { get; }
    /// <summary>
    /// The custom width and height are held as strings, not numbers.
    /// </summary>
    public string CustomWidth { get; set; }
    public string CustomHeight { get; set; }
    public int BottleneckPercent { get; set; }
    public string BottleneckMainText { get; set; }
    public string BottleneckComment { get; set; }
    public string BLToolTip { get; set; }
    public string SelectionSummary { get; set; }
    public bool AnalyzeFinished { get; set; }
    public RelayCommand ResetToCurrentSetupCommand { get; }

    /// <summary>
    /// One resolution option; its width, height and display name can be read, while its custom flag
    /// stays private.
    /// </summary>
    public sealed class ResolutionPreset
    {
        private readonly string displayName;
        private readonly int width;
        private readonly int height;
        private readonly bool isCustom;

        public int Width => width;
        public int Height => height;
        public string DisplayName => displayName;
    }

    /// <summary>
    /// Pairs one benchmark sample with its name, a normalized form of that name and an array of
    /// tokens; only the name is exposed.
    /// </summary>
    private sealed class HardwareChoice
    {
        private readonly BenchmarkSamples.BenchmarkSample sample;
        private readonly string name;
        private readonly string normalizedName;
        private readonly string[] tokens;

        public string Name => name;
    }
}
