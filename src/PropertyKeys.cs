/*
 * Thirty-eight static readonly ServiceTile slots, Key01 through Key38, shared by the whole
 * program. Because they are static readonly, only a static field initializer or a static
 * constructor can assign them; after type initialization they cannot be replaced. Their numbering
 * says nothing about which tile each holds, so find each use before renaming or reordering.
 */
#nullable disable
public sealed class PropertyKeys
{
  /// <summary>
  /// Zero-padded two-digit suffixes keep the names in numeric order when sorted as text.
  /// </summary>
  public static readonly TileGroups.ServiceTile Key01;
  public static readonly TileGroups.ServiceTile Key02;
  public static readonly TileGroups.ServiceTile Key03;
  public static readonly TileGroups.ServiceTile Key04;
  public static readonly TileGroups.ServiceTile Key05;
  public static readonly TileGroups.ServiceTile Key06;
  public static readonly TileGroups.ServiceTile Key07;
  public static readonly TileGroups.ServiceTile Key08;
  public static readonly TileGroups.ServiceTile Key09;
  public static readonly TileGroups.ServiceTile Key10;
  public static readonly TileGroups.ServiceTile Key11;
  public static readonly TileGroups.ServiceTile Key12;
  public static readonly TileGroups.ServiceTile Key13;
  public static readonly TileGroups.ServiceTile Key14;
  public static readonly TileGroups.ServiceTile Key15;
  public static readonly TileGroups.ServiceTile Key16;
  public static readonly TileGroups.ServiceTile Key17;
  public static readonly TileGroups.ServiceTile Key18;
  public static readonly TileGroups.ServiceTile Key19;
  public static readonly TileGroups.ServiceTile Key20;
  public static readonly TileGroups.ServiceTile Key21;
  public static readonly TileGroups.ServiceTile Key22;
  public static readonly TileGroups.ServiceTile Key23;
  public static readonly TileGroups.ServiceTile Key24;
  public static readonly TileGroups.ServiceTile Key25;
  public static readonly TileGroups.ServiceTile Key26;
  public static readonly TileGroups.ServiceTile Key27;
  public static readonly TileGroups.ServiceTile Key28;
  public static readonly TileGroups.ServiceTile Key29;
  public static readonly TileGroups.ServiceTile Key30;
  public static readonly TileGroups.ServiceTile Key31;
  public static readonly TileGroups.ServiceTile Key32;
  public static readonly TileGroups.ServiceTile Key33;
  public static readonly TileGroups.ServiceTile Key34;
  public static readonly TileGroups.ServiceTile Key35;
  public static readonly TileGroups.ServiceTile Key36;
  public static readonly TileGroups.ServiceTile Key37;
  public static readonly TileGroups.ServiceTile Key38;
}
