/// <summary>
/// Holds one package entry as plain settable values: a string key, a package index, a GUID string,
/// a title, help text and an integer order that nothing here checks or sorts by.
/// </summary>
public sealed class PackageEntry2
{
    private string key = "";

    private int packageIndex = 0;

    private string guid = "";

    private string title = "";

    private string help = "";

    private int order = 0;

    public string Key
    {
        get;
        set;
    }

    public int PackageIndex
    {
        get;
        set;
    }

    public string Guid
    {
        get;
        set;
    }

    public string Title
    {
        get;
        set;
    }

    public string Help
    {
        get;
        set;
    }

    public int Order
    {
        get;
        set;
    }
}
