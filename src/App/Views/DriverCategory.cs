/*
 * Names the four groups of drivers and devices that the views sort into.
 */
namespace App.Views;

internal enum DriverCategory
{
    Bluetooth,
    PrintQueue,
    WanMiniports,
    NoDriverDevices
}
