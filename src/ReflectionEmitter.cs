/*
 * Declares an abstract factory that turns reflection metadata into callable delegates. It covers
 * method invokers, constructor invokers, parameterless instance factories, and getters and setters
 * for fields and properties. Every member is abstract, so a subclass decides how each delegate is
 * built. Each member carries a warning that it depends on creating types at run time, which may
 * not work under ahead-of-time compilation.
 */
using System;
using System.Linq.Expressions;
using System.Reflection;
using System.Runtime.CompilerServices;

[TargetKind(1)]
[NullableFlags(0)]
internal abstract class ReflectionEmitter
{
    /// <summary>
    /// Builds an invoker, typed over T and object, from any MethodBase, so a method or constructor
    /// found by reflection can be called repeatedly without another lookup.
    /// </summary>
    [AotWarning("Newtonsoft.Json relies on dynamically creating types that may not be available with Ahead of Time compilation.")]
    [return: NullableFlags(new byte[]
    {
            1,
            1,
            2
    })]
    public abstract MethodInvoker<T, object> CreateMethodInvoker<[NullableFlags(2)] T>(MethodBase method);

    /// <summary>
    /// Produces an object factory from a MethodBase, typed to object so one signature serves
    /// constructors of any type.
    /// </summary>
    [AotWarning("Newtonsoft.Json relies on dynamically creating types that may not be available with Ahead of Time compilation.")]
    public abstract ObjectFactory<object> CreateConstructorInvoker(MethodBase method);

    /// <summary>
    /// The type parameter is flagged for public and non-public constructors alike, so a factory for
    /// T can be built even when the only constructor is non-public.
    /// </summary>
    [AotWarning("Newtonsoft.Json relies on dynamically creating types that may not be available with Ahead of Time compilation.")]
    public abstract Func<T> CreateInstanceFactory<[NullableFlags(2)] T>([ParameterFlag(ParameterKind.PublicConstructors | ParameterKind.NonPublicConstructors)] Type type);

    /// <summary>
    /// The getter returns object, so a value-type property such as an int comes back boxed and the
    /// caller must cast it.
    /// </summary>
    [AotWarning("Newtonsoft.Json relies on dynamically creating types that may not be available with Ahead of Time compilation.")]
    [return: NullableFlags(new byte[]
    {
            1,
            1,
            2
    })]
    public abstract Func<T, object> CreatePropertyGetter<[NullableFlags(2)] T>(PropertyInfo property);

    /// <summary>
    /// Reads a field the same way, with its value boxed to object when the field holds a value
    /// type.
    /// </summary>
    [AotWarning("Newtonsoft.Json relies on dynamically creating types that may not be available with Ahead of Time compilation.")]
    [return: NullableFlags(new byte[]
    {
            1,
            1,
            2
    })]
    public abstract Func<T, object> CreateFieldGetter<[NullableFlags(2)] T>(FieldInfo field);

    /// <summary>
    /// The setter takes its new value as object, so value types arrive boxed and a value of the
    /// wrong type cannot be caught at compile time.
    /// </summary>
    [AotWarning("Newtonsoft.Json relies on dynamically creating types that may not be available with Ahead of Time compilation.")]
    [return: NullableFlags(new byte[]
    {
            1,
            1,
            2
    })]
    public abstract Action<T, object> CreateFieldSetter<[NullableFlags(2)] T>(FieldInfo field);

    /// <summary>
    /// Same shape as the field setter, built from a PropertyInfo instead.
    /// </summary>
    [AotWarning("Newtonsoft.Json relies on dynamically creating types that may not be available with Ahead of Time compilation.")]
    [return: NullableFlags(new byte[]
    {
            1,
            1,
            2
    })]
    public abstract Action<T, object> CreatePropertySetter<[NullableFlags(2)] T>(PropertyInfo property);
}
