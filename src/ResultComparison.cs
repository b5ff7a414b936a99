/*
 * Groups two or three benchmark results for side-by-side comparison, together with a display name
 * for each, the comparison rows and the report sections. Before, After and Rows are read-only.
 * Only the class itself can replace the third result and the sections.
 */
using System;

using System.Collections.Generic;



internal sealed class ResultComparison
{
    private readonly Func<string, string> formatter;

    private readonly BenchmarkResultViewModel before;

    private readonly BenchmarkResultViewModel after;

    private BenchmarkResultViewModel? third;

    private string firstName;

    private string secondName;

    private string? thirdName;

    private MetricsSource? metrics;

    private string title;

    private readonly string sourceText;

    private readonly IReadOnlyList<ComparisonRow> rows;

    private IReadOnlyList<ReportSection> sections;

    public ResultComparison(Func<string, string> formatter, BenchmarkResultViewModel before, BenchmarkResultViewModel after, IReadOnlyList<ComparisonRow> rows)
    {
        this.formatter = formatter;
        this.before = before;
        this.after = after;
        this.rows = rows;
    }

    public BenchmarkResultViewModel Before => before;

    public BenchmarkResultViewModel After => after;

    public BenchmarkResultViewModel? Third { get => third; private set => third = value; }

    /// <summary>
    /// Is false until a third result is assigned, so a two-way comparison is the default.
    /// </summary>
    public bool HasThird => third != null;

    public string FirstName { get; internal set; }

    public string SecondName { get; internal set; }

    public string? ThirdName { get; internal set; }

    public IReadOnlyList<ComparisonRow> Rows => rows;

    public IReadOnlyList<ReportSection> Sections { get => sections; private set => sections = value; }
}
