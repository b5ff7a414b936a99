using System;
using System.Reflection;

[AotWarning("Newtonsoft.Json relies on dynamically creating types that may not be available with Ahead of Time compilation.")]
internal sealed partial class ReflectionAccessor : IMemberAccessor
{
    private readonly MemberInfo _member;
    private Func<object, object> _getter;
    private Action<object, object> _setter;

    public object GetValue(object target)
    {
        _getter ??= _member switch
        {
            System.Reflection.FieldInfo field => field.GetValue,
            System.Reflection.PropertyInfo property => property.GetValue,
            _ => throw new System.ArgumentException("Only fields and properties hold values.", nameof(target)),
        };
        return _getter(target);
    }

    public void SetValue(object target, object value)
    {
        _setter ??= _member switch
        {
            System.Reflection.FieldInfo field => field.SetValue,
            System.Reflection.PropertyInfo property => property.SetValue,
            _ => throw new System.ArgumentException("Only fields and properties hold values.", nameof(target)),
        };
        _setter(target, value);
    }
}
