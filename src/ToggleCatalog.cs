public class ToggleCatalog
{
    public enum ToggleKind
    {
    }
}
