/// <summary>
/// Benchmark state for a page: the series to choose from, the chosen series, the results, a command
/// to start a new test, a byte test state and an OxyPlot PlotModel for the bar chart. The model and
/// results fields are public as well as the properties.
/// </summary>
internal sealed class SampleSource : NotifyingModel
{
	private App.Views.ThemeSelectionPage page;

	public byte testState;

	private System.Collections.ObjectModel.ObservableCollection<BenchmarkSeries> models;

	private BenchmarkSeries choosen;

	private DelegateCommand newTestCommand;

	public OxyPlot.PlotModel barChartModel;

	public System.Collections.Generic.List<BenchmarkSeries> results;

	public System.Collections.ObjectModel.ObservableCollection<BenchmarkSeries> Models
	{
		get;
		set;
	}

	public BenchmarkSeries Choosen
	{
		get;
		set;
	}

	public DelegateCommand NewTestCommand
	{
		get;
	}

	public OxyPlot.PlotModel BarChartModel
	{
		get;
		set;
	}
}
