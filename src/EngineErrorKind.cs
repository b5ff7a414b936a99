public enum EngineErrorKind
{
}
