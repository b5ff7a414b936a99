/*
 * Basic or full detail; Basic = 0 is the default.
 */
namespace App.Views
{
    public enum DetailLevel
    {
        Basic = 0,
        Full = 1
    }
}
