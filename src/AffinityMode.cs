/// <summary>
/// Lists affinity modes; Unknown is zero, so an unset value reads as Unknown.
/// </summary>
internal enum AffinityMode
{
    Unknown,
    Auto,
    Disabled,
    AllCore,
    PerCore,
    PerCcd
}
