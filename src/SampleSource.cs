using System;
using System.IO;
using System.Linq;
using Newtonsoft.Json;
using OxyPlot;
using OxyPlot.Axes;
using OxyPlot.Series;

/// <summary>
/// Benchmark state for a page: the series to choose from, the chosen series, the results, a command
/// to start a new test, a byte test state and an OxyPlot PlotModel for the bar chart. The model and
/// results fields are public as well as the properties.
/// </summary>
internal sealed class SampleSource : NotifyingModel
{
	private App.Views.AdvancedOptionsPage page;

	public byte testState;

	private System.Collections.ObjectModel.ObservableCollection<BenchmarkSeries> models;

	private BenchmarkSeries choosen;

	private DelegateCommand newTestCommand;

	public OxyPlot.PlotModel barChartModel;

	public System.Collections.Generic.List<BenchmarkSeries> results;

	private readonly string filePath;

	public SampleSource(App.Views.AdvancedOptionsPage page) : this(page, Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.LocalApplicationData), "Program", "click-tests.json"))
	{
	}

	/// <summary>
	/// Reads the series kept in the file.
	/// </summary>
	internal SampleSource(App.Views.AdvancedOptionsPage page, string filePath)
	{
		this.page = page;
		this.filePath = filePath;
		models = new System.Collections.ObjectModel.ObservableCollection<BenchmarkSeries>(File.Exists(filePath) ? JsonConvert.DeserializeObject<BenchmarkSeries[]>(File.ReadAllText(filePath)) : Array.Empty<BenchmarkSeries>());
		foreach (BenchmarkSeries series in models)
		{
			series.Owner = this;
		}
		newTestCommand = new DelegateCommand(_ =>
		{
			Models.Add(new BenchmarkSeries { Name = "Test " + (Models.Count + 1), Date = DateTime.Now, Owner = this });
			Choosen = Models[^1];
			Save();
		});
		Choosen = models.FirstOrDefault();
		UpdateChart();
	}

	public System.Collections.ObjectModel.ObservableCollection<BenchmarkSeries> Models
	{
		get => models;
		set => Set(ref models, value);
	}

	public BenchmarkSeries Choosen
	{
		get => choosen;
		set
		{
			if (choosen != null)
			{
				choosen.IsChoosen = false;
			}
			Set(ref choosen, value);
			if (value != null)
			{
				value.IsChoosen = true;
			}
		}
	}

	public DelegateCommand NewTestCommand => newTestCommand;

	public OxyPlot.PlotModel BarChartModel
	{
		get => barChartModel;
		set => Set(ref barChartModel, value);
	}

	/// <summary>
	/// Keeps every series (name, date, click count and run times) in the file and redraws the chart.
	/// </summary>
	internal void Save()
	{
		Directory.CreateDirectory(Path.GetDirectoryName(filePath));
		File.WriteAllText(filePath, JsonConvert.SerializeObject(Models.Select(x => new { x.Name, x.Date, x.SelectedClickCount, x.Values }), Formatting.Indented));
		UpdateChart();
	}

	internal void Remove(BenchmarkSeries series)
	{
		Models.Remove(series);
		Choosen = Choosen == series ? Models.FirstOrDefault() : Choosen;
		Save();
	}

	/// <summary>
	/// One bar a series with runs: its average time.
	/// </summary>
	private void UpdateChart()
	{
		results = Models.Where(x => x.HasValues).ToList();
		PlotModel model = new PlotModel { Title = "Average time (s)" };
		CategoryAxis axis = new CategoryAxis { Position = AxisPosition.Left };
		axis.Labels.AddRange(results.Select(x => x.Name));
		model.Axes.Add(axis);
		BarSeries bars = new BarSeries();
		bars.Items.AddRange(results.Select(x => new BarItem(x.Average)));
		model.Series.Add(bars);
		BarChartModel = model;
	}
}
