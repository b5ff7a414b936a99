/*
 * Holds navigation menu view state: one Visibility for the menu as a whole and one string property
 * per menu section, from basic settings through network adapter.
 */
using System.Windows;

internal sealed class NavigationMenuViewModel : NotifyingModel
{
    /// <summary>
    /// Everything is the only Visibility here. The section members are strings, so visibility for a
    /// single entry is not expressed by this model.
    /// </summary>
    public Visibility Everything { get; set; }
    public string BasicSettings { get; set; }
    public string Customization { get; set; }
    public string MyTweaks { get; set; }
    public string Devices { get; set; }
    public string PowerSettings { get; set; }
    public string Debloat { get; set; }
    public string Services { get; set; }
    public string ServicesManager { get; set; }
    public string CleanUp { get; set; }
    public string Privacy { get; set; }
    public string RegistryTweaks { get; set; }
    public string Autoruns { get; set; }
    public string Affinity { get; set; }
    public string Tasks { get; set; }
    public string NvidiaSettings { get; set; }
    public string Features { get; set; }
    public string Security { get; set; }
    /// <summary>
    /// The section name is used as it stands and may be bound under that exact spelling.
    /// </summary>
    public string Depreciated { get; set; }
    public string NetworkAdapter { get; set; }
}
