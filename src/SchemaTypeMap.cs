/*
 * Exposes one static readonly field that maps strings to Json.NET JsonSchemaType values.
 */
using System.Collections.Generic;
using Newtonsoft.Json.Schema;

internal static class SchemaTypeMap
{
	public static readonly IDictionary<string, JsonSchemaType> TypeMap;
}
