/*
 * Registers ServiceComponent types, optionally with a callback, or StringStore types under a name,
 * optionally with a callback. Each type needs a parameterless constructor.
 */
using System;

public interface IServiceRegistry
{
	void Register<T>(Action<string, FileEntry2> callback) where T : ServiceComponent, new();

	void Register<T>() where T : ServiceComponent, new();

	void Register<T>(string name, Action<string, FileEntry2> callback) where T : StringStore, new();

	void Register<T>(string name) where T : StringStore, new();
}
