/// <summary>
/// Operation result that carries a settable error message, with the other details kept private.
/// </summary>
public sealed class ErrorResult3
{
    private bool success;
    private string title;
    private string details;
    private ErrorCode errorCode;

    public string ErrorMessage { get; set; }
}
