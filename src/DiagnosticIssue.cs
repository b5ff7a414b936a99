public class DiagnosticIssue
{
}
