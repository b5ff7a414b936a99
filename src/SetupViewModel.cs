internal sealed partial class SetupViewModel
{
    /// <summary>
    /// The three fields are readonly and their properties are get-only, so the references cannot be
    /// replaced after construction.
    /// </summary>
    private readonly NavigationItem _header;
    private readonly AddProcessViewModel _main;
    private readonly WelcomeViewModel _install;

    public NavigationItem Header => _header;

    public AddProcessViewModel Main => _main;

    public WelcomeViewModel Install => _install;
}
