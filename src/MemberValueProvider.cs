using System;
using System.Reflection;

[AotWarning("Newtonsoft.Json relies on dynamically creating types that may not be available with Ahead of Time compilation.")]
internal sealed partial class MemberValueProvider : IMemberAccessor
{
    private readonly MemberInfo member;
    private Func<object, object> getter;
    private Action<object, object> setter;

    public object GetValue(object target)
    {
        getter ??= member switch
        {
            System.Reflection.FieldInfo field => field.GetValue,
            System.Reflection.PropertyInfo property => property.GetValue,
            _ => throw new System.ArgumentException("Only fields and properties hold values.", nameof(target)),
        };
        return getter(target);
    }

    public void SetValue(object target, object value)
    {
        setter ??= member switch
        {
            System.Reflection.FieldInfo field => field.SetValue,
            System.Reflection.PropertyInfo property => property.SetValue,
            _ => throw new System.ArgumentException("Only fields and properties hold values.", nameof(target)),
        };
        setter(target, value);
    }
}
