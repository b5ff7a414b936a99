public partial class ErrorInfo : ErrorInfoBase
{
    /// <summary>
    /// Private message text, numeric code and details string held by each instance.
    /// </summary>
    private string message;
    private int code;
    private string details;
}
