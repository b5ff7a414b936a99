public enum LevelKind
{
}
