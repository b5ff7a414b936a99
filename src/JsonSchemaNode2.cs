/*
 * A schema node modeled on Newtonsoft.Json.Schema, holding type, length, numeric and item-count
 * bounds, enum values, disallowed types and child schemas. Of these, only Type, Minimum, Maximum
 * and Items are exposed as properties.
 */
using Newtonsoft.Json.Schema;
using System.Collections.Generic;

internal sealed class JsonSchemaNode2
{
    private bool required;
    private JsonSchemaType type;
    private int? minimumLength;
    private int? maximumLength;
    private double? divisibleBy;
    private double? minimum;
    private double? maximum;
    private bool exclusiveMinimum;
    private bool exclusiveMaximum;
    private int? minimumItems;
    private int? maximumItems;
    private IList<string> requiredProperties;
    /// <summary>
    /// Items, the property dictionaries and the two additional-schema fields hold nodes of this
    /// same class, so a schema can nest to any depth.
    /// </summary>
    private IList<JsonSchemaNode2> items;
    private IDictionary<string, JsonSchemaNode2> properties;
    private IDictionary<string, JsonSchemaNode2> patternProperties;
    private JsonSchemaNode2 additionalItems;
    private JsonSchemaNode2 additionalProperties;
    private bool allowAdditionalItems;
    private bool uniqueItems;
    private bool allowAdditionalProperties;
    private bool positionalItemsValidation;
    private IList<CollectionItem> enumValues;
    /// <summary>
    /// JsonSchemaType is a flags enum, so one value can name several disallowed types at once.
    /// </summary>
    private JsonSchemaType disallow;
    public JsonSchemaType Type { get; set; }
    public double? Minimum { get; set; }
    public double? Maximum { get; set; }
    public IList<JsonSchemaNode2> Items { get; set; }
}
