public enum TweakModeKind
{
}
