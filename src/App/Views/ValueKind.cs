/*
 * How a value is entered: enum, integer or free edit.
 */
namespace App.Views
{
    public enum ValueKind
    {
        Enum = 0,
        Int = 1,
        Edit = 2
    }
}
