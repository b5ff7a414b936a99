internal sealed class ValueTracker : ModelBase
{
    private readonly ValueProvider _provider;

    private ConfigValue _currentValue;

    private ConfigValue _previousValue;

    private string _label;
}
