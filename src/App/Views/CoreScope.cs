/*
 * Whether work targets the whole CPU or one physical core.
 */
namespace App.Views
{
    internal enum CoreScope
    {
        WholeCpu = 0,
        PhysicalCore = 1
    }
}
