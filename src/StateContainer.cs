/*
 * Holds a submission status, a session request and a grid layout. Only State is exposed, and it is
 * init-only.
 */
using App.Views;

internal sealed class StateContainer
{
    private readonly SubmissionStatus _state;
    private readonly SessionRequest _request;
    private readonly GridLayout _layout;

    public SubmissionStatus State { get => _state; init => _state = value; }
}
