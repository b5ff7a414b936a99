/// <summary>
/// Holds the measurements for one block, picked out by phase, workload and block index. Block
/// throughput figures carry Precision = EntrySource.Computed. Fps figures and per-metric
/// SampleStatistics2 values sit beside a ConsistencySummary. Every member is written under the
/// snake_case key given in its SerializedName attribute, and public setters let a builder or
/// deserializer fill it one member at a time.
/// </summary>
internal sealed class BlockMeasurement
{
    private int _Phase;
    private int _Workload;
    private int _BlockIndex;
    private double? _BlockThroughputCv;
    private double? _BlockThroughputMedian;
    private double? _BlockThroughputGeometricMean;
    private double? _FirstLastBlockDelta;
    private double? _BlockTrendPerStep;
    private double? _OrderPositionRange;
    private double? _ThroughputFps;
    private double? _OnePercentLowFps;
    private double? _PointOnePercentLowFps;
    private SampleStatistics2 _FrameTimeMs;
    private SampleStatistics2 _CpuMs;
    private SampleStatistics2 _GpuMs;
    private SampleStatistics2 _CoreLatencyMs;
    private SampleStatistics2 _StimulusToPresentMs;
    private SampleStatistics2 _PresentToDisplayMs;
    private SampleStatistics2 _SoftwareStimulusToDisplayMs;
    private ConsistencySummary _Consistency;

    /// <summary>
    /// Phase, Workload and BlockIndex together say which block these figures belong to. They are
    /// plain ints, so they read 0 until they are set.
    /// </summary>
    [SerializedName("phase")]
    public int Phase { get => this._Phase; set => this._Phase = value; }

    [SerializedName("workload")]
    public int Workload { get => this._Workload; set => this._Workload = value; }

    [SerializedName("block_index")]
    public int BlockIndex { get => this._BlockIndex; set => this._BlockIndex = value; }

    /// <summary>
    /// In this class, only the six block-level figures from here down to order_position_range carry
    /// Precision = EntrySource.Computed. The fps and timing entries below keep the attribute's
    /// default precision.
    /// </summary>
    [SerializedName("block_throughput_cv", Precision = EntrySource.Computed)]
    public double? BlockThroughputCv { get => this._BlockThroughputCv; set => this._BlockThroughputCv = value; }

    [SerializedName("block_throughput_median", Precision = EntrySource.Computed)]
    public double? BlockThroughputMedian { get => this._BlockThroughputMedian; set => this._BlockThroughputMedian = value; }

    [SerializedName("block_throughput_geometric_mean", Precision = EntrySource.Computed)]
    public double? BlockThroughputGeometricMean { get => this._BlockThroughputGeometricMean; set => this._BlockThroughputGeometricMean = value; }

    /// <summary>
    /// All six block-level figures are nullable doubles, so each one can stay null when it was not
    /// filled in, rather than showing as zero.
    /// </summary>
    [SerializedName("first_last_block_delta", Precision = EntrySource.Computed)]
    public double? FirstLastBlockDelta { get => this._FirstLastBlockDelta; set => this._FirstLastBlockDelta = value; }

    [SerializedName("block_trend_per_step", Precision = EntrySource.Computed)]
    public double? BlockTrendPerStep { get => this._BlockTrendPerStep; set => this._BlockTrendPerStep = value; }

    [SerializedName("order_position_range", Precision = EntrySource.Computed)]
    public double? OrderPositionRange { get => this._OrderPositionRange; set => this._OrderPositionRange = value; }

    /// <summary>
    /// The three fps entries have no Precision setting, so their attributes read EntrySource's
    /// default value.
    /// </summary>
    [SerializedName("throughput_fps")]
    public double? ThroughputFps { get => this._ThroughputFps; set => this._ThroughputFps = value; }

    [SerializedName("one_percent_low_fps")]
    public double? OnePercentLowFps { get => this._OnePercentLowFps; set => this._OnePercentLowFps = value; }

    [SerializedName("point_one_percent_low_fps")]
    public double? PointOnePercentLowFps { get => this._PointOnePercentLowFps; set => this._PointOnePercentLowFps = value; }

    /// <summary>
    /// Each timing metric has its own SampleStatistics2 under a key ending in _ms. A key not set by
    /// the code that builds the block keeps its default value.
    /// </summary>
    [SerializedName("frame_time_ms")]
    public SampleStatistics2 FrameTimeMs { get => this._FrameTimeMs; set => this._FrameTimeMs = value; }

    [SerializedName("cpu_ms")]
    public SampleStatistics2 CpuMs { get => this._CpuMs; set => this._CpuMs = value; }

    [SerializedName("gpu_ms")]
    public SampleStatistics2 GpuMs { get => this._GpuMs; set => this._GpuMs = value; }

    [SerializedName("core_latency_ms")]
    public SampleStatistics2 CoreLatencyMs { get => this._CoreLatencyMs; set => this._CoreLatencyMs = value; }

    [SerializedName("stimulus_to_present_ms")]
    public SampleStatistics2 StimulusToPresentMs { get => this._StimulusToPresentMs; set => this._StimulusToPresentMs = value; }

    [SerializedName("present_to_display_ms")]
    public SampleStatistics2 PresentToDisplayMs { get => this._PresentToDisplayMs; set => this._PresentToDisplayMs = value; }

    /// <summary>
    /// The software path has its own entry, separate from the stimulus-to-present and
    /// present-to-display pair above.
    /// </summary>
    [SerializedName("software_stimulus_to_display_ms")]
    public SampleStatistics2 SoftwareStimulusToDisplayMs { get => this._SoftwareStimulusToDisplayMs; set => this._SoftwareStimulusToDisplayMs = value; }

    /// <summary>
    /// The consistency summary is stored whole under one key, beside the per-metric statistics.
    /// </summary>
    [SerializedName("consistency")]
    public ConsistencySummary Consistency { get => this._Consistency; set => this._Consistency = value; }
}
