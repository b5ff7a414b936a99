/*
 * Holds the configuration and state types for a search that collects result groups for a list of
 * core topologies and compares them asynchronously. Callers supply the collection and comparison
 * steps, label providers and snapshot providers as delegates, so the class itself fixes none of
 * that behavior. Per-instance counters sit beside one static gate that every instance shares.
 * Nested classes carry request options, per-run state, cached strings, failure details and pairs
 * of scores with a four-way outcome.
 */
using System;
using System.Collections.Generic;
using System.Threading;
using System.Threading.Tasks;
using App.Views;

internal sealed class StrategySearch
{
    private readonly SensorIndexer _sensorIndexer;
    private readonly CurveOptimizerPlan _curvePlan;
    /// <summary>
    /// Takes a read-only list of core topology entries and a cancellation token, and yields a
    /// collection group asynchronously.
    /// </summary>
    private readonly Func<IReadOnlyList<CoreTopologyInfo>, CancellationToken, Task<CollectionGroup>> _collectPrimary;
    /// <summary>
    /// Has the same signature as the primary collector, so the two collection passes can be given
    /// different implementations without changing this class.
    /// </summary>
    private readonly Func<IReadOnlyList<CoreTopologyInfo>, CancellationToken, Task<CollectionGroup>> _collectSecondary;
    /// <summary>
    /// Turns a comparison context into a control result asynchronously. Because the token is passed
    /// through, a cancelled run can stop in the middle of a comparison.
    /// </summary>
    private readonly Func<ComparisonContext, CancellationToken, Task<ControlResult>> _compare;
    private readonly amn _service;
    /// <summary>
    /// A delegate rather than a stored string, so the label is read each time it is invoked and
    /// reflects the value at that moment.
    /// </summary>
    private readonly Func<string> _firstLabelProvider;
    /// <summary>
    /// Invoked on demand, so each call can return a fresh snapshot instead of one captured at
    /// construction.
    /// </summary>
    private readonly Func<PowerPlanSnapshot> _powerPlanProvider;
    private readonly ControlPairs _controlPairs;
    private readonly string _label;
    private readonly Func<AppliedVector> _appliedVectorProvider;
    private readonly EngineSettings _settings;
    private readonly Func<string> _secondLabelProvider;
    /// <summary>
    /// Builds AMD PBO settings from a probe snapshot and a sectioned list, so the caller decides
    /// how settings are derived.
    /// </summary>
    private readonly Func<ProbeSnapshot, SectionedList, AmdPboSettings> _pboSettingsFactory;
    private readonly Func<string> _thirdLabelProvider;
    private readonly UsageCounter _usageCounter;

    #region Instance State
    /// <summary>
    /// Counted per instance, unlike the static gate below.
    /// </summary>
    private int _runCount;
    private string? _lastRunId;
    #endregion

    #region Optimization Active Guard
    /// <summary>
    /// Static, so a single semaphore with an initial and maximum count of one is shared by every
    /// instance in the process. At most one holder can be inside the gate at a time.
    /// </summary>
    private static readonly SemaphoreSlim s_activeGate = new(1, 1);
    #endregion

        /// <summary>
        /// Value is get-only, so it can only be assigned during construction; the factory, key and
        /// fallback are kept alongside it.
        /// </summary>
        private sealed class CachedValue
        {
            private readonly Func<string> _factory;
            private readonly string _key;
            private readonly string _fallback;

            public string Value { get; }
        }

        /// <summary>
        /// An exception that carries the workflow state and apply stage at which a failure
        /// happened. Both public properties are init-only, so they are fixed once the exception is
        /// created.
        /// </summary>
        private sealed class FailureScopeException : Exception
        {
            private readonly CandidateWorkflowState _state;
            private readonly string _detail;
            private readonly ApplyStage _stage;
            private readonly bool _firstFlag;
            private readonly bool _secondFlag;
            private readonly bool _thirdFlag;

            public CandidateWorkflowState State { get; init; }
            public ApplyStage Scope { get; init; }
        }

        #region Optimize Request Context

        private sealed class RunOptions
        {
            private readonly ProbeSnapshot _probe;
            private readonly SectionedList _sections;
            private readonly EvidenceSet _evidence;
            private readonly bool _firstFlag;
            private readonly bool _secondFlag;
            private readonly bool _thirdFlag;
            private readonly IProgress<CpuTopologyInfo> _progress;
            private readonly AdvancedReadback _reporter;

            public IProgress<CpuTopologyInfo>? Progress { get; init; }
        }

        #endregion

        #region Run State (inner scalar state)

        /// <summary>
        /// Mutable state for a single run. The nullable collections stay null until a run stage
        /// fills them, which keeps "not yet computed" distinct from "empty".
        /// </summary>
        private sealed class RunContext
        {
            private EvidenceSet _evidence;
            private bool _isStarted;
            private bool _isCompleted;
            /// <summary>
            /// Being a set, a phase recorded as completed more than once is stored only once.
            /// </summary>
            private readonly System.Collections.Generic.HashSet<TuningPhase> _completedPhases;
            private bool _structuralOverrideApplied;

            private CpuRegisterTable _registers;
            private readonly DeviceHolder _device;
            private ControlResult _baseline;

            private readonly Guid _runId;
            private readonly ProbeSnapshot _probe;
            private readonly SectionedList _sections;
            private readonly System.Collections.Generic.List<LogicalCoreMapping> _mappings;
            private readonly ControlSet _controls;
            private readonly string _profileName;
            private readonly string _powerPlanName;
            private readonly bool _isHybrid;
            private readonly EvidenceSet _initialEvidence;
            private StabilityTuningSession _session;
            private readonly System.Collections.Generic.List<SettingRecommendation> _recommendations;
            private readonly IProgress<CpuTopologyInfo> _progress;
            private readonly AdvancedReadback _reporter;
            private readonly DateTime _startedAt;
            private DateTime _lastUpdateAt;
            /// <summary>
            /// Nullable, so "no index chosen" can be told apart from index 0.
            /// </summary>
            private int? _bestIndex;
            private bool _hasBaseline;
            private BenchmarkSummary2 _baselineSummary;

            /// <summary>
            /// The initial counts are readonly, so the reference is fixed for the run, while the
            /// current, best and pending counts can be swapped out.
            /// </summary>
            private readonly Dictionary<string, int> _initialCounts;
            private Dictionary<string, int>? _currentCounts;
            private Dictionary<string, int>? _bestCounts;
            private List<int>? _candidateIndices;
            private IReadOnlyList<int>? _activeIndices;
            private Dictionary<int, int>? _threadMap;
            private List<int>? _excludedCores;
            private int _majorityThreads;
            private string? _kernelGraph;
            private bool _kernelReasserted;
            private List<int>? _pendingCores;
            private Dictionary<string, int>? _pendingCounts;
            private Dictionary<int, int>? _pendingThreadMap;
            private List<int>? _rejectedCores;
            private int _lastAssignedThreads;
            private string? _lastReason;
            private HashSet<int>? _visitedCores;

            private readonly List<ComparisonResult> _comparisons;
            /// <summary>
            /// Keeps a list of count dictionaries, one entry per recorded snapshot.
            /// </summary>
            private readonly List<Dictionary<string, int>> _countHistory;
            /// <summary>
            /// Results are grouped by string key into read-only lists; assigning the same key again
            /// replaces the earlier list.
            /// </summary>
            private readonly Dictionary<string, IReadOnlyList<ControlResult>> _primaryResults;
            private readonly Dictionary<string, IReadOnlyList<ControlResult>> _secondaryResults;
            private readonly Dictionary<string, IReadOnlyList<ControlResult>> _tertiaryResults;
            private int _reassertCount;
            private double _majorityRatio;
            private TuningPhase _currentPhase;
            private int _iteration;
            private Dictionary<string, int>? _lastCounts;
            private CachedValue? _cachedLabel;

            private readonly string _label;
            private readonly bool _isAggressive;
            private bool _warmedUp;
            private int _attempts;
            private int _failures;
            private bool _thermalLimited;
            private bool _powerLimited;
            private bool _rolledBack;
            private bool _verified;
            private double? _bestScore;
            private DateTime _lastCheckpointAt;
            private bool _checkpointSaved;
            private bool _reportWritten;
            private Dictionary<string, int>? _appliedCounts;
            private Dictionary<string, int>? _rollbackCounts;

            private readonly System.Collections.Generic.List<int> _coreOrder;
            private System.Collections.Generic.List<int>? _remainingCoreOrder;
            /// <summary>
            /// Keyed by core number, so each core holds at most one summary.
            /// </summary>
            private readonly Dictionary<int, BenchmarkSummary2> _summariesByCore;
            private BenchmarkSummary2 _latestSummary;

            public System.Collections.Generic.List<SettingRecommendation> Cores { get; init; }
            public IProgress<CpuTopologyInfo> Progress { get; init; }
        }
        #endregion

    /// <summary>
    /// Pairs two control results with the list they belong to.
    /// </summary>
    private sealed class ScorePair
    {
        private readonly ControlResult _first;
        private readonly ControlResult _second;
        private readonly IReadOnlyList<ControlResult> _results;
    }

    /// <summary>
    /// Attaches the comparison outcome to the score pair it was derived from.
    /// </summary>
    private sealed class ScoreResultPair
    {
        private readonly ScorePair _scores;
        private readonly ComparisonOutcome _outcome;
    }

    /// <summary>
    /// MeaningfulGain is the first member, so it has the underlying value 0; a default or
    /// uninitialized ComparisonOutcome therefore reads as MeaningfulGain.
    /// </summary>
    private enum ComparisonOutcome
    {
        MeaningfulGain,
        Indistinguishable,
        Regression,
        EvidenceInsufficient
    }
}
