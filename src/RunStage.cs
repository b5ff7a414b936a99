public enum RunStage
{
}
