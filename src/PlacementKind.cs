public enum PlacementKind
{
}
