internal sealed class TokenResolver
{
    private static TweakCatalog _catalog;
}
