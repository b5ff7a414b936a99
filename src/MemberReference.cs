internal sealed partial class MemberReference : IMemberAccessor
{
    /// <summary>
    /// The reflected member this accessor wraps; it is readonly, so it stays fixed once
    /// constructed.
    /// </summary>
    private readonly System.Reflection.MemberInfo member;

    public object GetValue(object target) => Getter(member)(target);

    public void SetValue(object target, object value) => Setter(member)(target, value);

    /// <summary>
    /// Reads a field or property of a target by reflection.
    /// </summary>
    internal static System.Func<object, object> Getter(System.Reflection.MemberInfo member) => member switch
    {
        System.Reflection.FieldInfo field => field.GetValue,
        System.Reflection.PropertyInfo property => property.GetValue,
        _ => throw new System.ArgumentException("Only fields and properties hold values.", nameof(member)),
    };

    /// <summary>
    /// Writes a field or property of a target by reflection.
    /// </summary>
    internal static System.Action<object, object> Setter(System.Reflection.MemberInfo member) => member switch
    {
        System.Reflection.FieldInfo field => field.SetValue,
        System.Reflection.PropertyInfo property => property.SetValue,
        _ => throw new System.ArgumentException("Only fields and properties hold values.", nameof(member)),
    };
}
