/*
 * Abstract generic base that is both an IMessageHandler2<T> and an IMessageBus; it holds two
 * optional callbacks and a name.
 */
using System;
using System.Runtime.CompilerServices;
using System.Diagnostics.CodeAnalysis;
using System.Windows;

public abstract class ItemListBase<T> : IMessageHandler2<T>, IMessageBus
{
    private Action<IMessageHandler2<T>, T>? handler;

    private Action<string, FileEntry2>? fileHandler;

    private string name;

    public void Handle(T message) => handler?.Invoke(this, message);
}
