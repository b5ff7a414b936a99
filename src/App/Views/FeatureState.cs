/*
 * What to do with a feature; None = 0 is the default.
 */
namespace App.Views
{
    internal enum FeatureState
    {
        None = 0,
        Disable = 1,
        RestoreWindowsDefault = 2,
        Unavailable = 3
    }
}
