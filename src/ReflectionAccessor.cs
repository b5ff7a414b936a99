/*
 * Reads and writes one member through getter and setter delegates, each built on first use and
 * then cached.
 */
using System;
using System.Reflection;

[AotWarning("Newtonsoft.Json relies on dynamically creating types that may not be available with Ahead of Time compilation.")]
internal sealed partial class ReflectionAccessor : IMemberAccessor
{
    private readonly MemberInfo _member;
    private Func<object, object> _getter;
    private Action<object, object> _setter;

    /// <summary>
    /// ??= builds the getter on the first call only, so later calls reuse the delegate.
    /// </summary>
    public object GetValue(object target) => (_getter ??= MemberReference.Getter(_member))(target);

    public void SetValue(object target, object value) => (_setter ??= MemberReference.Setter(_member))(target, value);
}
