public class ShadowedPanel
{
}
