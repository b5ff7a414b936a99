/*
 * Reads and writes one property or field of a given object by reflection, binding PropertyInfo or
 * FieldInfo accessors on first use and caching them as delegates.
 */
#nullable enable
using System;
using System.Reflection;

[Aot("Newtonsoft.Json relies on dynamically creating types that may not be available with Ahead of Time compilation.")]
internal sealed partial class PropertyAccessor : IMessageHandler
{
    private readonly MemberInfo member;
    private Func<object, object?>? getter;
    private Action<object, object?>? setter;

    /// <summary>
    /// Handle sets the member on message to state, while Transform returns the member's current
    /// value from message.
    /// </summary>
    public void Handle(object message, object? state) => (setter ??= member is PropertyInfo property ? property.SetValue : ((FieldInfo)member).SetValue)(message, state);

    public object? Transform(object message) => (getter ??= member is PropertyInfo property ? property.GetValue : ((FieldInfo)member).GetValue)(message);
}
