/*
 * A record of three private fields, all of which take part in its record equality.
 */
using System.Diagnostics.CodeAnalysis;

[FlagAttribute]
internal sealed record ServerKey : IEntity
{
	private readonly StringValue2 key;

	private readonly string name;

	private readonly PropertyKey propertyKey;
}
