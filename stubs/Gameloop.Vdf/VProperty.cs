// Stand-in for the Gameloop.Vdf parser of Valve's KeyValues (VDF) format: the program names only
// VProperty, a key with its value.
namespace Gameloop.Vdf.Linq
{
    public class VProperty
    {
        public string Key { get; set; }

        public object Value { get; set; }
    }
}

namespace Gameloop.Vdf
{
    internal static class VdfNamespace
    {
    }
}
