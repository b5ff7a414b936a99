/// <summary>
/// An error report whose only public member is a settable ErrorMessage.
/// </summary>
public sealed class ErrorReport3
{
    private bool _IsVisible;
    private bool _IsHandled;
    private string _Details;
    private FormSchema _Schema;

    public string ErrorMessage { get; set; }
}
