internal sealed class CounterHolder : IValueOperations
{
    private int count;

    /// <summary>
    /// Reads a field or property by name and counts the reads.
    /// </summary>
    public object Resolve(object target, string name)
    {
        count++;
        return MemberReference.Getter(CountingReader.Find(target, name))(target);
    }

    public string Format(object target, object value) => System.Convert.ToString(value, System.Globalization.CultureInfo.InvariantCulture);

    public bool Matches(object left, object right) => Equals(left, right);

    public void Assign(object target, string name, object value) => MemberReference.Setter(CountingReader.Find(target, name))(target, value);
}
