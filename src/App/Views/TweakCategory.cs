/*
 * Byte-backed tweak categories; the values 0 to 12 fit in a byte.
 */
namespace App.Views
{
    public enum TweakCategory : byte
    {
        Autoruns = 0,
        Features = 1,
        Json = 2,
        Power = 3,
        Affinity = 4,
        APPX = 5,
        Service = 6,
        DevicesMSI = 7,
        DevicesDisabled = 8,
        DevicesGroupDisabled = 9,
        APPXCustom = 10,
        NetworkAdapter = 11,
        Audio = 12
    }
}
