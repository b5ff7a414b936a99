/*
 * Holds a static default timeout and one shared JavaScriptSerializer instance for all callers.
 */
using System;
using System.Web.Script.Serialization;
using System.Text.Json;

internal static class SerializerDefaults
{
    private static readonly System.TimeSpan DefaultTimeout;
    private static readonly System.Web.Script.Serialization.JavaScriptSerializer Serializer;
}
