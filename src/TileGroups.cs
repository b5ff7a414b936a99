/*
 * Nested types for service tiles: a tile has a red flag, an icon and service names, and a holder
 * keeps a list of tiles.
 */
using System.Collections.Generic;

public sealed class TileGroups
{
  public sealed class ServiceTile
  {
    private string title;

    public bool IsRed { get; set; }

    public List<string> Services { get; set; }

    public Material.Icons.MaterialIconKind Icon { get; set; }
  }

  public sealed class TileHolder
  {
    private List<TileGroups.ServiceTile> tiles;
  }
}
