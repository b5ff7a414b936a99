/*
 * Bit flags for JSON schema types. Any is 127, the bitwise OR of all seven non-zero flags, Null
 * included.
 */
namespace Newtonsoft.Json.Schema;

using System;

[Flags]
[Obsolete("JSON Schema validation has been moved to its own package. See https://www.newtonsoft.com/jsonschema for more details.")]
internal enum JsonSchemaType
{
    None = 0,
    String = 1,
    Float = 2,
    Integer = 4,
    Boolean = 8,
    Object = 16,
    Array = 32,
    Null = 64,
    Any = 127
}
