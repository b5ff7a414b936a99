using System.Collections.Generic;

internal sealed class UiResources
{
    private static Dictionary<string, string> resources;
}
