public enum EngineState
{
}
