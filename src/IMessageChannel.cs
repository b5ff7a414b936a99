using System;

public interface IMessageChannel
{
    string GetName();
    void Publish(string message, LogEntryLevel level);
    void Subscribe(Action<string, LogEntryLevel> handler);
}
