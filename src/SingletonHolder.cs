internal sealed class SingletonHolder
{
    private static SingletonHolder instance;
}
