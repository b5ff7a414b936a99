/*
 * Declares three delegate types, each taking an object first, followed by an error, a streaming
 * context or a pipe message.
 */
using System.Runtime.Serialization;

public delegate void PayloadHandler(object sender, ServiceError error);

public delegate void SerializationHandler(object target, StreamingContext context);

public delegate void EventCallback(object sender, PipeMessage message);
