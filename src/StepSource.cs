public enum StepSource
{
}
