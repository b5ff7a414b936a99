public sealed partial class PackageInfo
{
    private readonly string _id;
    private readonly string _name;
    private readonly string _version;
    /// <summary>
    /// Readonly fixes only the array reference, not its contents.
    /// </summary>
    private readonly string[] _dependencies;
    private readonly string _source;
}
