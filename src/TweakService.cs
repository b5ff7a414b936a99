/// <summary>
/// Object provider that holds one tweak item view model.
/// </summary>
internal sealed class TweakService : ObjectProvider
{
    private TweakItemViewModel viewModel;
}
