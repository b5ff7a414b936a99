public enum PickScope
{
}
