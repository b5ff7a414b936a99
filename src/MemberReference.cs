internal sealed partial class MemberReference : IMemberAccessor
{
    /// <summary>
    /// The reflected member this accessor wraps; it is readonly, so it stays fixed once
    /// constructed.
    /// </summary>
    private readonly System.Reflection.MemberInfo member;

    public object GetValue(object target) => member is System.Reflection.FieldInfo field ? field.GetValue(target) : ((System.Reflection.PropertyInfo)member).GetValue(target);

    public void SetValue(object target, object value)
    {
        if (member is System.Reflection.FieldInfo field)
        {
            field.SetValue(target, value);
        }
        else
        {
            ((System.Reflection.PropertyInfo)member).SetValue(target, value);
        }
    }
}
