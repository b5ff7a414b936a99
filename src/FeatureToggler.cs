/// <summary>
/// Declares a sealed, memberless internal class; instances come from its implicit parameterless
/// constructor.
/// </summary>
internal sealed class FeatureToggler
{
}
