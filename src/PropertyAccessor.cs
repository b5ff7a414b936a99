/*
 * Holds a getter and a setter delegate for one property of an object.
 */
using System;

internal sealed partial class PropertyAccessor
{
    private Type _propertyType;

    /// <summary>
    /// Getter takes the target object and returns its value; Setter takes the target and the new
    /// value. Either stays null until assigned.
    /// </summary>
    public Func<object, object> Getter { get; set; }

    public Action<object, object> Setter { get; set; }
}
