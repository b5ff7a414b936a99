/// <summary>
/// Two public static switches shared by the whole process, both false until they are set.
/// </summary>
internal sealed class DiagnosticFlags
{
    public static bool Enabled;
    public static bool Verbose;
}
