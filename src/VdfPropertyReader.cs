using Gameloop.Vdf;
using Gameloop.Vdf.Linq;

internal sealed class VdfPropertyReader
{
    private readonly string key;
    private Gameloop.Vdf.Linq.VProperty property;
}
