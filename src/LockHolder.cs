internal sealed class LockHolder
{
    private readonly object syncRoot;
}
