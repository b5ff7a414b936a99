public class ResourceRegistry
{
    public class Entry
    {
    }
}
