internal sealed partial class SingletonHolder
{
    /// <summary>
    /// Static reference to a SingletonHolder, shared by all code in the process.
    /// </summary>
    private static SingletonHolder instance;
}
