public sealed partial class PackageInfo
{
    private string name;
    private string status;
    private string value3;
    private string value4;
    private string value5;
    private string value6;
    private string value7;
    private string value8;
    private string value9;
    private bool option1;
    private bool option2;
    /// <summary>
    /// Both properties read and write their backing fields directly, with no checks or change
    /// notification, so null is stored as given.
    /// </summary>
    public string Name { get => name; set => name = value; }
    public string Status { get => status; set => status = value; }
}
