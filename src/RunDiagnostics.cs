public class RunDiagnostics
{
}
