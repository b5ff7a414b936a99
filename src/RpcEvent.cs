/*
 * Event kinds, each tagged with an upper-case EventName string; for example, ActivityJoin is
 * tagged ACTIVITY_JOIN.
 */
#nullable disable
internal enum RpcEvent
{
  [EventName("READY")]
  Ready,
  [EventName("ERROR")]
  Error,
  [EventName("ACTIVITY_JOIN")]
  ActivityJoin,
  [EventName("ACTIVITY_SPECTATE")]
  ActivitySpectate,
  [EventName("ACTIVITY_JOIN_REQUEST")]
  ActivityJoinRequest,
}
