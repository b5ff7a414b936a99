using System;
using System.Reflection;

[AotWarning("Newtonsoft.Json relies on dynamically creating types that may not be available with Ahead of Time compilation.")]
internal sealed partial class MemberValueProvider : IMemberAccessor
{
    private readonly MemberInfo member;
    private Func<object, object> getter;
    private Action<object, object> setter;

    public object GetValue(object target) => (getter ??= MemberReference.Getter(member))(target);

    public void SetValue(object target, object value) => (setter ??= MemberReference.Setter(member))(target, value);
}
