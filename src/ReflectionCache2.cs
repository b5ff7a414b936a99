/*
 * Groups reflection handles for a method, a type and an assembly with invoker delegates for
 * getting, setting, invoking, converting, creating and async calls. The public delegate properties
 * have private setters, so only code inside this class can assign them.
 */
using System;
using System.Collections.Immutable;

sealed class ReflectionCache2
{
    static readonly object syncRoot = new object();
    static ReflectionCache2 instance;

    System.Reflection.MethodInfo method;
    [ParameterFlag(ParameterKind.PublicConstructors)]
System.Type targetType;
    System.Reflection.Assembly assembly;
private MethodInvoker<object, object> getDelegate;
private MethodInvoker<object, object> setDelegate;
private MethodInvoker<object, object> invokeDelegate;
private MethodInvoker<object, object> convertDelegate;
private MethodInvoker<object, object> createDelegate;
    System.Func<object, object> getter;
    System.Func<object, object> setter;
    System.Func<object, object> converter;
private MethodInvoker<object, object> asyncDelegate;

/// <summary>
/// Null until code inside the class assigns it; callers should check before invoking it.
/// </summary>
public MethodInvoker<object, object> GetDelegate { get; private set; }

public MethodInvoker<object, object> SetDelegate { get; private set; }

public MethodInvoker<object, object> InvokeDelegate { get; private set; }

public MethodInvoker<object, object> ConvertDelegate { get; private set; }

public MethodInvoker<object, object> CreateDelegate { get; private set; }

public MethodInvoker<object, object> AsyncDelegate { get; private set; }
}
