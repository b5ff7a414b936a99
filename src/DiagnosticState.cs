public enum DiagnosticState
{
}
