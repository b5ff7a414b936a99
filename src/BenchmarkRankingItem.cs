/*
 * Holds the state of one entry in a benchmark ranking list. That state is a badge collection,
 * contact text, a filter flag, report and profile status texts, and lists of benchmark sections,
 * diagnostic sections, metrics and profile sections.
 */
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;

internal sealed class BenchmarkRankingItem : ObservableModel
{
    private readonly ObservableCollection<BadgeViewModel> _badges;
    private string _contactsText;
    private bool _isFiltered;
    private readonly Func<string, string> _translate;
    private readonly long? _rankingId;
    private PlatformInfo _platform;
    private IReadOnlyList<DetailedProfileSection> _profileSections;
    private string _reportStatus;
    private string _profileStatus;
    private bool _profileLoaded;
    private bool _profileLoading;
    private SystemProfile _systemProfile;
    private OptimizationInfo2 _optimizationInfo;
    private readonly ReportCommandSource _reportCommand;
    private IReadOnlyList<ReportSection3> _benchmarkSections;
    private IReadOnlyList<ReportSection3> _diagnosticSections;
    private IReadOnlyList<SelectableItem> _benchmarkMetrics;

    public ObservableCollection<BadgeViewModel> Badges => _badges;

    public string ContactsText { get => _contactsText; set => _contactsText = value; }

    public bool IsFiltered { get => _isFiltered; set => _isFiltered = value; }

    /// <summary>
    /// Outside code can read the section and metric lists, but only this class can swap them out.
    /// Exposing them as IReadOnlyList also means callers cannot add or remove items through these
    /// properties.
    /// </summary>
    public IReadOnlyList<ReportSection3> BenchmarkSections
    {
        get => _benchmarkSections;
        private set => _benchmarkSections = value;
    }

    public IReadOnlyList<ReportSection3> DiagnosticSections
    {
        get => _diagnosticSections;
        private set => _diagnosticSections = value;
    }

    public IReadOnlyList<SelectableItem> BenchmarkMetrics
    {
        get => _benchmarkMetrics;
        private set => _benchmarkMetrics = value;
    }

    /// <summary>
    /// ReportStatus can be set from anywhere. ProfileStatus and the two profile flags below have
    /// private setters, so only this class can change them.
    /// </summary>
    public string ReportStatus { get => _reportStatus; set => _reportStatus = value; }

    public IReadOnlyList<DetailedProfileSection> ProfileSections
    {
        get => _profileSections;
        private set => _profileSections = value;
    }

    public string ProfileStatus { get => _profileStatus; private set => _profileStatus = value; }

    /// <summary>
    /// ProfileLoaded and ProfileLoading are separate bools, and both are false until this class
    /// sets them.
    /// </summary>
    public bool ProfileLoaded { get => _profileLoaded; private set => _profileLoaded = value; }

    public bool ProfileLoading { get => _profileLoading; private set => _profileLoading = value; }
}
