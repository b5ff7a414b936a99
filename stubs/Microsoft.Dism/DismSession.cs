// Stand-in for the Microsoft.Dism wrapper of the Windows DISM API: a Windows host API is not
// rebuilt; this is the type the program names.
namespace Microsoft.Dism
{
    public sealed class DismSession
    {
    }
}
