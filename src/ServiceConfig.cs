/*
 * Settings for one service found by its name, holding two block flags, an optional default start
 * mode from System.ServiceProcess and a list of locations, each serialized under the key in its
 * attribute.
 */
using System.ServiceProcess;

public sealed class ServiceConfig
{
    private string serviceName;
    private bool isBlocked;
    private bool isBlockedExtended;
    /// <summary>
    /// Nullable, so a missing start mode stays distinct from any ServiceStartMode value.
    /// </summary>
    private ServiceStartMode? defaultStartMode;
    private System.Collections.Generic.List<string> brakeLocations;
    /// <summary>
    /// Service name
    /// </summary>
    [SerializedName("ServiceName")]
    public string ServiceName { get; set; }
    /// <summary>
    /// Is service blocked
    /// </summary>
    [SerializedName("IsBlocked")]
    public bool IsBlocked { get; set; }
    /// <summary>
    /// Serialized as "IsBlocked11", a flag kept apart from IsBlocked.
    /// </summary>
    [SerializedName("IsBlocked11")]
    public bool IsBlockedExtended { get; set; }
    /// <summary>
    /// Service default start mode
    /// </summary>
    [SerializedName("DefaultStartMode")]
    public ServiceStartMode? DefaultStartMode { get; set; }
    /// <summary>
    /// Serialized under "WillBrakeLoc", not under the property name.
    /// </summary>
    [SerializedName("WillBrakeLoc")]
    public System.Collections.Generic.List<string> BrakeLocations { get; set; }
}
