/*
 * A record keyed by an id, a display name and a path, all within its record equality.
 */
using System.Diagnostics.CodeAnalysis;
using System.IO;

[FlagAttribute]
internal sealed record ResourceKey2 : IEntity
{
	private readonly ComparableRecord id;

	public string DisplayName { get; init; }

	public PropertyKey Path { get; init; }
}
