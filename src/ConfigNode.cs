/*
 * An immutable JSON node of bin, name and type strings; absent keys leave null.
 */
using System;
using System.Text.Json;
using System.Text.Json.Serialization;

internal sealed record ConfigNode
{
	[JsonPropertyName("bin")]
	public string Bin { get; init; }

	[JsonPropertyName("name")]
	public string Name { get; init; }

	[JsonPropertyName("type")]
	public string Type { get; init; }
}
