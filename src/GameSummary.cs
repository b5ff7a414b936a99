/*
 * Game entry with an optional id, a name and a cover.
 */
using IGDB;

public sealed class GameSummary
{
  public IdentityOrValue<ImageRef> Cover { get; set; }

  public long? Id { get; set; }

  public string Name { get; set; }
}
