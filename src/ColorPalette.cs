public class ColorPalette
{
}
