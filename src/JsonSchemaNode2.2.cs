using Newtonsoft.Json.Schema;

internal sealed class JsonSchemaNode2
{
    public JsonSchemaType Type { get; set; }
}
