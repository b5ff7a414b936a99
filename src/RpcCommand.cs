/// <summary>
/// RPC command kinds, each mapped by WireName to its uppercase wire string.
/// </summary>
internal enum RpcCommand
{
    [WireName("READY")]
    Ready,
    [WireName("ERROR")]
    Error,
    [WireName("ACTIVITY_JOIN")]
    ActivityJoin,
    [WireName("ACTIVITY_SPECTATE")]
    ActivitySpectate,
    [WireName("ACTIVITY_JOIN_REQUEST")]
    ActivityJoinRequest
}
