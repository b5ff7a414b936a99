internal sealed class TokenService
{
    private static TweakManager tweaks;
}
