/// <summary>
/// Writes an exception's full ToString text as a Trace error; a null exception throws
/// NullReferenceException.
/// </summary>
internal static class LogHelpers
{
    public static void LogError(System.Exception ex) => System.Diagnostics.Trace.TraceError(ex.ToString());
}
