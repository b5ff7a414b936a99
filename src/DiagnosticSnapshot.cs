/// <summary>
/// Holds an immutable diagnostic snapshot for a CPU family: support, availability, elevation and
/// access flags, optional version numbers and text summaries. Only State is exposed, through an
/// init accessor.
/// </summary>
internal sealed class DiagnosticSnapshot
{
    private readonly CpuFamily _CpuFamily;
    private readonly DiagnosticState _State;
    private readonly bool _IsSupported;
    private readonly bool _IsAvailable;
    private readonly bool _IsElevated;
    private readonly bool _IsLoaded;
    private readonly bool _IsReadable;
    private readonly bool _IsWritable;
    private readonly bool _IsVerified;
    private readonly uint? _Version;
    private readonly uint? _TableVersion;
    private readonly uint? _Revision;
    private readonly string _Summary;
    private readonly string _Detail;

    public DiagnosticState State { get => this._State; init => this._State = value; }
}
