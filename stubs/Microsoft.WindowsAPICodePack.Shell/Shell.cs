// Stand-in for Microsoft.WindowsAPICodePack.Shell (a Windows shell API): the program only imports
// the namespace.
namespace Microsoft.WindowsAPICodePack.Shell
{
    internal static class ShellNamespace
    {
    }
}
