/// <summary>
/// Reports whether hardware is supported and why. Vendor, model, driver, firmware and BIOS
/// versions, platform, detail, recommendation and an error code are kept private.
/// </summary>
public sealed class HardwareResult
{
    private string _vendor;
    private string _model;
    private string _driverVersion;
    private string _firmwareVersion;
    private string _biosVersion;
    private string _platform;
    private string _detail;
    private string _recommendation;
    private ErrorCode _errorCode;

    public bool IsSupported { get; set; }

    public string Reason { get; set; }
}
