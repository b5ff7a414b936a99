/*
 * Describes one JSON schema node recursively: id, title, description, a nullable Newtonsoft
 * JsonSchemaType and optional numeric bounds, with child nodes in Items.
 */
using System;
using System.Collections.Generic;
using System.Text.Json.Serialization;
using Newtonsoft.Json.Schema;

internal sealed class JsonSchemaNode
{
    public string Id { get; set; }
    public string Title { get; set; }
    public string Description { get; set; }
    public IList<JsonSchemaNode> Items { get; set; }
    public JsonSchemaType? Type { get; set; }
    public double? Minimum { get; set; }
    public double? Maximum { get; set; }
}
