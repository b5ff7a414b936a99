/*
 * Places where a context menu entry can be attached, numbered 0 to 8.
 */
namespace App.Views
{
    public enum ContextMenuTarget
    {
        DesktopBackground = 0,
        Directory = 1,
        DirectoryBackground = 2,
        Drive = 3,
        AllFiles = 4,
        New = 5,
        SendTo = 6,
        Extension = 7,
        ProgId = 8
    }
}
