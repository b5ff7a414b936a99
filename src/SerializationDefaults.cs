using System;
using System.Web.Script.Serialization;

internal static class SerializationDefaults
{
    private static readonly TimeSpan _timeout;

    private static readonly JavaScriptSerializer _serializer;
}
