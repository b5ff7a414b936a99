public enum MatchStageKind
{
}
