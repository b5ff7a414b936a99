/// <summary>
/// Describes the failure of an operation.
/// </summary>
public sealed class OperationError
{
    private bool _succeeded;
    private string _operation;
    private string _detail;
    private string _source;
    /// <summary>
    /// Nullable, so a missing exit code stays distinct from exit code zero.
    /// </summary>
    private int? _exitCode;
    private ErrorCode _code;

    public string ErrorMessage { get; set; }
}
