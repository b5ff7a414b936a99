/*
 * Holds one Everything value of the WPF Visibility type and one string per navigation section.
 * Each property reads and writes its backing field directly with no other logic, and none of the
 * setters calls anything inherited from ObservableModel.
 */
using System.Windows;

internal sealed class NavigationVisibility : ObservableModel
{
    /// <summary>
    /// _everything is the only field typed as the Visibility enum, whose values are Visible, Hidden
    /// and Collapsed. Every field from _basicSettings down is a plain string and stays null until
    /// it is assigned.
    /// </summary>
    private Visibility _everything;
    private string _basicSettings;
    private string _customization;
    private string _myTweaks;
    private string _devices;
    private string _powerSettings;
    private string _debloat;
    private string _services;
    private string _servicesManager;
    private string _cleanUp;
    private string _privacy;
    private string _registryTweaks;
    private string _autoruns;
    private string _backgroundProcesses;
    private string _affinity;
    private string _tasks;
    private string _nvidiaSettings;
    private string _features;
    private string _security;
    private string _depreciated;
    private string _networkAdapter;
    private string _audio;
    private string _bios;

    /// <summary>
    /// The getter and setter touch only the field and do not call SetProperty, so an assignment
    /// here does nothing beyond storing the value.
    /// </summary>
    public Visibility Everything { get => _everything; set => _everything = value; }

    /// <summary>
    /// Every section property from here to Bios has the same shape: a direct read and write of its
    /// string field.
    /// </summary>
    public string BasicSettings { get => _basicSettings; set => _basicSettings = value; }

    public string Customization { get => _customization; set => _customization = value; }

    public string MyTweaks { get => _myTweaks; set => _myTweaks = value; }

    public string Devices { get => _devices; set => _devices = value; }

    public string PowerSettings { get => _powerSettings; set => _powerSettings = value; }

    public string Debloat { get => _debloat; set => _debloat = value; }

    public string Services { get => _services; set => _services = value; }

    public string ServicesManager { get => _servicesManager; set => _servicesManager = value; }

    public string CleanUp { get => _cleanUp; set => _cleanUp = value; }

    public string Privacy { get => _privacy; set => _privacy = value; }

    public string RegistryTweaks { get => _registryTweaks; set => _registryTweaks = value; }

    public string Autoruns { get => _autoruns; set => _autoruns = value; }

    public string BackgroundProcesses { get => _backgroundProcesses; set => _backgroundProcesses = value; }

    public string Affinity { get => _affinity; set => _affinity = value; }

    public string Tasks { get => _tasks; set => _tasks = value; }

    public string NvidiaSettings { get => _nvidiaSettings; set => _nvidiaSettings = value; }

    public string Features { get => _features; set => _features = value; }

    public string Security { get => _security; set => _security = value; }

    /// <summary>
    /// The name Depreciated is used as it stands, because any binding or lookup by name must match
    /// it exactly.
    /// </summary>
    public string Depreciated { get => _depreciated; set => _depreciated = value; }

    public string NetworkAdapter { get => _networkAdapter; set => _networkAdapter = value; }

    public string Audio { get => _audio; set => _audio = value; }

    public string Bios { get => _bios; set => _bios = value; }
}
