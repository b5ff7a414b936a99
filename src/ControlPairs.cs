public enum ControlPairs
{
    Unknown,
}
